using UnityEngine;

public class MenuCam : MonoBehaviour
{
	public static MenuCam Instance;
	Vector3 menuPosition;
	Quaternion menuRotation;

	void Awake()
	{
		Instance = this;
		// The menu view, which CamAtMenu brings the camera back to.
		menuPosition = transform.position;
		menuRotation = transform.rotation;
	}

	public void CamAtMenu()
	{
		transform.position = menuPosition;
		transform.rotation = menuRotation;
	}
}
