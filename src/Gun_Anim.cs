using UnityEngine;

public class Gun_Anim : MonoBehaviour {

    public GameObject Bullet;
    public Camera FOllowCam;
    public Camera SteadyCam;
    public GameObject BulletEffect;
    public GameObject BulletOutEffect;

    // Use this for initialization
    void Start () {

        //Do not show effect now
        BulletEffect.SetActive(false);
        // Bullet must start hidden; AnimateB shows it only when firing.
        Bullet.SetActive(false);
        BulletOutEffect.SetActive(false);
        //Start anim
        animation.CrossFade("Idle", 0.5f);
        Invoke("AnimateA", .4f);
    }

    void AnimateA() /*Предупреждение:  при изменении имени метода измените также имя функции*/
    {
        animation.CrossFade("Bolt", 0.2f);
        Invoke("AnimateB", 1.5f);
    }

    void AnimateB() /*Предупреждение:  при изменении имени метода измените также имя функции*/
    {
        //Now shoot
        animation.CrossFade("Shoot", 0.2f);
        //show bullet
        Bullet.SetActive(true);
        BulletOutEffect.SetActive(true);
        //move bullet
        iTween.MoveTo(Bullet, iTween.Hash("x", 1.9F, "y", -2.2, "z", 54f, "time", 1.75f, "delay", 0, "islocal", true, "easetype", "easeInQuint"));

        //point cam to bullet
        FOllowCam.transform.LookAt(Bullet.transform);

        //then action cam
        //AttachCamToBullet
        FOllowCam.transform.parent = Bullet.transform;
        //disable steady cam
        SteadyCam.gameObject.SetActive(false);

        //Show hit efffect
        Invoke("RunSmash", 1.8f);
        // Hides the bullet 0.2 s after the hit effect appears at 1.8 s.
        Invoke("HideBullet", 2.0f);
        // Releases the camera at 1.69 s, just before the 1.75 s move ends, so it does not ride the
        // bullet into the impact.
        Invoke("PutCamBack", 1.69f);
    }

    void RunSmash() /*Предупреждение:  при изменении имени метода измените также имя функции*/
    {

        BulletEffect.SetActive(true);
    }

    void HideBullet() /*Предупреждение:  при изменении имени метода измените также имя функции*/
    {
        Bullet.SetActive(false);
    }

    void PutCamBack() /*Предупреждение:  при изменении имени метода измените также имя функции*/
    {
        // Unparent before handing back so the camera stops following the bullet, which is disabled
        // at 2.0 s.
        FOllowCam.transform.parent = null;


        // Requires a MenuCam instance in the scene.
        MenuCam.Instance.CamAtMenu();

    }


    
    // Update is called once per frame
    void Update () {
	
	}
}
