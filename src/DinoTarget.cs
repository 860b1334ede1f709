/*
 * Decides when a level is won by comparing the static kill counters, which other code raises,
 * against the BodyHitDie and HeadHitDie thresholds set on this component. Start resets those
 * counters and the complete flag. Update runs the check every frame unless LevelFail reports a
 * failed level. Once the level's goal is met, a flag is set and the wait coroutine loads the
 * result scene two seconds later.
 */
using UnityEngine;
using System.Collections;

public class DinoTarget : MonoBehaviour 
{
	public int BodyHitDie;
	public int HeadHitDie;
	public static bool lvlCompleteBool;
	bool gameWinBool;
	public static int dinokilled;	
	public static int DinoHeadDieCount;
	public static DinoTarget mee;
	/// <summary>
	/// The counters are static, so resetting them here keeps kills from an earlier level from
	/// counting toward this one.
	/// </summary>
	void Start () 
	{
		dinokilled =0;
		DinoHeadDieCount = 0;
		lvlCompleteBool = false;		
		mee=this;
	}
	
	void Update () 
	{
		if(!LevelFail.islevelfail)
		{
			checkLevelComplete();
		}
	}
	void checkLevelComplete()
	{		
		// Most levels need only body kills. Level 2 needs both counts, and levels 8 and 10 need
		// only head kills. For example, on level 2 with BodyHitDie 5 and HeadHitDie 2, the level
		// completes once dinokilled reaches 5 and DinoHeadDieCount reaches 2.
		switch(SelectLevel.LevelNum)
		{
			case 1:				 
				if(dinokilled >= BodyHitDie)
				{
					StartCoroutine(wait());
					lvlCompleteBool = true;					
				}
				break;
			case 2:				 
				if(dinokilled >= BodyHitDie && DinoHeadDieCount >= HeadHitDie)
				{
					print ("dinokilled.."+dinokilled+".."+DinoHeadDieCount);
					StartCoroutine(wait());
					lvlCompleteBool = true;										
				}
				break;
				
			case 3:
				
				if(dinokilled >=BodyHitDie )
				{
					StartCoroutine(wait());
					lvlCompleteBool = true;				
				}
				break;
				
			 case 4:			
				if(dinokilled >= BodyHitDie)
				{
					StartCoroutine(wait());
					
					lvlCompleteBool = true;					
				}				
				break;				
				
			 case 5:				 
				if(dinokilled >= BodyHitDie )
				{			
					StartCoroutine(wait());
					lvlCompleteBool = true;	
					print("LEVELCOMPLETE...");
				}
				break;
				
			 case 6:			
				if(dinokilled >= BodyHitDie)
				{						
					StartCoroutine(wait());							
					lvlCompleteBool = true;					
					
				}
				break;	
								
			
			 case 7:			
				if(dinokilled >= BodyHitDie)
				{
					StartCoroutine(wait());
					lvlCompleteBool = true;					
					
				}
				break;
				
			 case 8:				 
				if(DinoHeadDieCount >= HeadHitDie )
				{
					StartCoroutine(wait());														
					
					lvlCompleteBool = true;					
				}
				break;
						
			 case 9:				 
				if(dinokilled>= BodyHitDie)
				{					
					StartCoroutine(wait());
					lvlCompleteBool = true;
					
				}
				break;
					
			case 10:				 
				// Level 10 sets gameWinBool instead of lvlCompleteBool, so wait loads GameWin
				// rather than LevelComplete.
				if(DinoHeadDieCount >= HeadHitDie)
				{
					StartCoroutine(wait());						
					gameWinBool = true;					
					print ("10 th complete");								
				}
				break;			
		}
	}	
	
	/// <summary>
	/// The two-second delay uses scaled time. Time.timeScale is reset to 1 before the scene change,
	/// and each flag is cleared after its load.
	/// </summary>
	IEnumerator wait()
	{
		yield return new WaitForSeconds(2f);
		Time.timeScale = 1;	
		
		if(lvlCompleteBool)
		{			
			Application.LoadLevel("LevelComplete"); 
			lvlCompleteBool = false;
		}
		if(gameWinBool)
		{			
			Application.LoadLevel("GameWin"); 
			gameWinBool = false;
		}
	}
	
}
