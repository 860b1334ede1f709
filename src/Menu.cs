/*
 * Loads saved progress from PlayerPrefs when the menu object wakes. Gun unlock flags are copied
 * into SelectGun.UnlockGuns, missing keys get first-run defaults, and the saved money total goes
 * into the shared static Money. The other static fields hold scores and a menu flag for other
 * scripts to read.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
    public static int LevelScore = 0;
    public static int TimeScore, HeadScore,TotalScore;

    public static bool frommenu;

    private void OnEnable()
    {
 
    }

    static public int Money;



    void Awake()
    {
        frommenu = true;
 
        // Only a stored string of exactly "true" unlocks a slot; a missing key or any other value
        // leaves that slot as it was.
        if (PlayerPrefs.GetString(gameEnum.GunNumber1) == "true")
        {

            SelectGun.UnlockGuns[0] = true;
        }
        if (PlayerPrefs.GetString(gameEnum.GunNumber2) == "true")
        {
            SelectGun.UnlockGuns[1] = true;
        }
        if (PlayerPrefs.GetString(gameEnum.GunNumber3) == "true")
        {
            SelectGun.UnlockGuns[2] = true;
        }
        if (PlayerPrefs.GetString(gameEnum.GunNumber4) == "true")
        {
            SelectGun.UnlockGuns[3] = true;
        }
        if (PlayerPrefs.GetString(gameEnum.GunNumber5) == "true")
        {
            SelectGun.UnlockGuns[4] = true;
        }

        // Defaults are written only for absent keys, so existing saves are kept; gun 1 defaults to
        // "true", the rest to "false".
        if (!PlayerPrefs.HasKey(gameEnum.GunNumber1))
        {
            PlayerPrefs.SetString(gameEnum.GunNumber1, "true");
        }
        if (!PlayerPrefs.HasKey(gameEnum.GunNumber2))
        {
            PlayerPrefs.SetString(gameEnum.GunNumber2, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.GunNumber3))
        {

            PlayerPrefs.SetString(gameEnum.GunNumber3, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.GunNumber4))
        {
            PlayerPrefs.SetString(gameEnum.GunNumber4, "false");
        }
        if (!PlayerPrefs.HasKey(gameEnum.GunNumber5))
        {
            PlayerPrefs.SetString(gameEnum.GunNumber5, "false");
        }
        // New saves start with one level unlocked.
        if (!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
        {
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1);
        }
        // A missing money key is seeded from the current static Money, and the next line reads it
        // back, so Money ends equal to the stored total.
        if (!PlayerPrefs.HasKey(gameEnum.totmoney))
        {
            PlayerPrefs.SetInt(gameEnum.totmoney,Money);
        }
        Money = PlayerPrefs.GetInt(gameEnum.totmoney);
        
    }
    void Start()
    {
        print(".................11");
        print(".................22");
    }
    
}
