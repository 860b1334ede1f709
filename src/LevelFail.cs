using UnityEngine;

public class LevelFail : MonoBehaviour
{
	// Set when the level is lost; DinoTarget then checks no more.
	public static bool islevelfail;
}
