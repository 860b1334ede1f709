using UnityEngine;

public class SelectLevel : MonoBehaviour
{
	// The level being played, or the one last chosen.
	public static int LevelNum;
}
