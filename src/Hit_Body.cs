using UnityEngine;

/// <summary>
/// A single public static counter, with no behaviour of its own.
/// </summary>
public class Hit_Body : MonoBehaviour
{
	public static int zombieCount;
}
