using UnityEngine;

public class MoreGamesElbelor : MonoBehaviour {

    void Start () {
	
	}
    /// <summary>
    /// Unity calls this on a click over this object's collider. It is empty, so the button does
    /// nothing.
    /// </summary>
    void OnMouseDown()
    {
        
    }
}
