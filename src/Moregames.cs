using UnityEngine;

public class Moregames : MonoBehaviour {

    void Start () {
	
	}
    void HandleClick(Vector2 position)
    {
        
        // Hit-tests the click against this GUITexture's screen rectangle. A hit asks for the more-games view.
        if (guiTexture.GetScreenRect().Contains(position))
        {
            PromiseAdsManager.Instance.ShowMoreGamesNew();
        }


        
    }
    void Update()
    {
        

        if (Input.GetMouseButtonDown(0))
        {
            HandleClick(Input.mousePosition);

        }
    }

   
}
