/*
 * Fits the Blood1 texture, hides this object at start and stores itself in mee so activeanim can
 * show it again.
 */
using UnityEngine;

public class DinoAttack : MonoBehaviour 
{		
	GUITexture Blood1;	
	public static DinoAttack mee;
	void Start () 
	{
		Blood1 = GUIUtils.FindAndFit("Blood1");
		gameObject.SetActive(false);
		mee= this;					
	}
	
	void Update () 
	{
			
	}
	public void activeanim()
	{	
		gameObject.SetActive(true);
		
	}
	
}
