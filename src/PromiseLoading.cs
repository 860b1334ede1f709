/*
 * Runs a loading splash. A store image fades out and then turns the camera white and the text
 * black, a logo fades in, dots grow on the text, and the object spins every frame.
 */
using UnityEngine;

public class PromiseLoading : MonoBehaviour
{

    public GameObject promiselogo;
	public GameObject plystore;
    public TextMesh loadingTxt;
    public Camera thisCam;
    
    void Awake()
    {
        loadingTxt.text = "Loading.";
       iTween.FadeTo(plystore, iTween.Hash("a", 0, "time", 1.5, "delay", 0,
            "oncomplete", "changeCamColor", "oncompletetarget", this.gameObject));
        iTween.FadeFrom(promiselogo, iTween.Hash("a", 0, "time", 2, "delay", 1.5));
        
        // First dot after one second, then one every half second.
        InvokeRepeating("loadingprogress", 1f, 0.5f);
        
    }

    void Update()
    {
        transform.Rotate(Vector3.back * 3f);
    }
   void loadingprogress()
   {
       loadingTxt.text = loadingTxt.text + ".";
       // "Loading." has 8 characters; after "Loading..." (10) the next dot makes 11, so the text
       // resets.
       if (loadingTxt.text.Length>10)
           loadingTxt.text = "Loading.";
   }

   void changeCamColor()
   {
       thisCam.backgroundColor = Color.white;
       loadingTxt.color = Color.black;
   }
}
