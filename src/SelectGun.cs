using UnityEngine;

public class SelectGun : MonoBehaviour
{
	// One flag a gun, GunNumber1..5 in PlayerPrefs.
	public static bool[] UnlockGuns = new bool[5];
}
