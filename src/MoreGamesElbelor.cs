using UnityEngine;

public class MoreGamesElbelor : MonoBehaviour {

    void Start () {
	
	}
    /// <summary>
    /// Unity calls this on a click over this object's collider. It asks for the more-games view.
    /// </summary>
    void OnMouseDown()
    {
        PromiseAdsManager.Instance.ShowMoreGamesNew();
    }
}
