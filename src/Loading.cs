using UnityEngine;

public class Loading : MonoBehaviour
{
	// The scene to load once the gun is chosen.
	public static string levelName;
}
