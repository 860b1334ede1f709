// The PlayerPrefs keys.
public class gameEnum
{
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string totmoney = "totmoney";
	/// <summary>
	/// The five gun keys share one pattern, so the tests build them as "GunNumber" plus 1 to 5.
	/// </summary>
	public const string GunNumber1 = "GunNumber1";
	public const string GunNumber2 = "GunNumber2";
	public const string GunNumber3 = "GunNumber3";
	public const string GunNumber4 = "GunNumber4";
	public const string GunNumber5 = "GunNumber5";
}
