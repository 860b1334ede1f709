/*
 * Runs the results screen after a level. Start unlocks the next level, adds the target score, a
 * random time bonus and the head-shot score to the total and to the saved money, sizes the buttons
 * and schedules an ad. The wait coroutine slides the buttons in and then sets visible, which lets
 * OnGUI draw the score labels. Update passes left clicks to HandleClick, which goes to the next
 * level, the menu, more games or sharing.
 */
using UnityEngine;
using System.Collections;

public class LevelComplete : MonoBehaviour 
{
	
	GUITexture Title;
	GUITexture Home;
	GUITexture Nextbtn;	
	GUITexture Coinsimg;
	GUITexture More_BT;
	GUITexture TotCoinsimg;

	
	Vector3 Nextbtnpos = new  Vector3(0.45f,0.07f,1f);
	Vector3 HomebtnPos = new Vector3(0.22f,0.05f,1f);	
	Vector3 Titlepos = new Vector3(0.31f,0.81f,1f);
	/// <summary>
	/// This array is indexed by LevelNum - 1, so level 1 gives 500 and level 10 gives 10000. A
	/// LevelNum outside 1 to 10 makes the lookup in Start throw.
	/// </summary>
	int[] TargetLevelScore = new int[]{ 500,1000,4000,3000,4000,5000,5000,6000,8000,10000};

	public GUIStyle guiStyle;
	public  GUIStyle guiStyle_Yellow;
	public  GUIStyle guiStyle_Value;
	public  GUIStyle guiStyle_results;
	public  GUIStyle guiStyle_Tscore_yel;	
	public static int GameScore;
	GUITexture Share_Btn;	
	Vector3 Share_Btnpos = new  Vector3(0.025f,0.77f,2f);	
	
	public GameObject Explodepos;
	public GameObject Explode ;

	/// <summary>
	/// GuiTextureSizer scales width and height separately against this page size, so the aspect
	/// ratio follows the screen's.
	/// </summary>
	float buildTexPageWidth = 1280f;
	float buildTexPageHeight = 800f;

	/// <summary>
	/// OnGUI draws nothing until wait has started the button tweens.
	/// </summary>
	bool visible;
	
	void Start()
	{
		Menu.frommenu = false;
		
		// These static counters are reset so the next level starts without leftover kills.
		Hit_Body.zombieCount = 1;
		DinoTarget.dinokilled = 0;
		// Unlocks the next level only when the finished level is the highest one unlocked.
		// LevelNum stays the finished level's number; Next moves it on.
		if(SelectLevel.LevelNum >= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,SelectLevel.LevelNum + 1);//  Passing the next SelectLevel Number to the Prefs			
			print ("lvcom."+PlayerPrefs.GetInt(gameEnum.LevelsUnlocked,SelectLevel.LevelNum));//  Printing the SelectLevel Number to the Prefs
		}
		
		// These three buttons stretch with both screen dimensions. The textures loaded with
		// FindAndFit scale only with width.
		Home = GameObject.Find ("Home").guiTexture;
		Nextbtn = GameObject.Find ("Nextbtn").guiTexture;		
		More_BT = GameObject.Find("More_BT").guiTexture;
		Title =  GUIUtils.FindAndFit("Title");
		
		GuiTextureSizer(Home, 93.0f, 80.0f);
		GuiTextureSizer(Nextbtn, 124.0f, 107.0f);
		GuiTextureSizer(More_BT, 93.0f, 80.0f);
		
		Share_Btn = GUIUtils.FindAndFit("Share_Btn");
		Coinsimg = GUIUtils.FindAndFit("Coinsimg");
		TotCoinsimg = GUIUtils.FindAndFit("TotCoinsimg");
		// The coroutine runs up to its first yield now, which hides the labels straight away.
		StartCoroutine(wait());
		
		// The finished level's target score.
		Menu.LevelScore  = TargetLevelScore[(SelectLevel.LevelNum - 1)];		
		// The int overload excludes the upper bound, so the bonus is 100 to 499.
		Menu.TimeScore = Random.Range(100, 500);
		
		// The same sum goes into both TotalScore and Money, but only Money is saved. For example,
		// level 3 with a bonus of 250 and a HeadScore of 300 adds 4550 to each.
		Menu.TotalScore = Menu.TotalScore + Menu.LevelScore  + Menu.TimeScore +  Menu.HeadScore;
		
		Menu.Money = Menu.Money +Menu.LevelScore  + Menu.TimeScore + Menu.HeadScore ;
		
		PlayerPrefs.SetInt(gameEnum.totmoney,Menu.Money);
		
		Invoke("delaySubmitScore",0.5f);
		
		Invoke("achive",1.5f);
		
		guiStyle.fontStyle  = FontStyle.Bold;
		// Integer division is used here, so on a 1280-wide screen this gives 36.
		guiStyle.fontSize = Screen.width / 35;  // adjust the number depending on your needs

		guiStyle_Yellow.fontStyle  = FontStyle.Bold;
		guiStyle_Yellow.fontSize = Screen.width / 30;

		guiStyle_Value.fontStyle  = FontStyle.Bold;
		guiStyle_Value.fontSize = Screen.width / 25;

		guiStyle_Tscore_yel.fontStyle  = FontStyle.Bold;
		guiStyle_Tscore_yel.fontSize = Screen.width / 20;
		
		guiStyle_results.fontStyle  = FontStyle.Bold;
		guiStyle_results.fontSize = Screen.width / 22;
		
		Invoke("Addcome",0.3f);
		
	}

	void Addcome()
	{		
		PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		print ("add come at LC");
	}
	
	void delaySubmitScore()
	{
	}
	
	/// <summary>
	/// The checks are separate ifs, so a point inside overlapping rects triggers every matching
	/// button.
	/// </summary>
	void HandleClick(Vector2 position)
	{
		if(Nextbtn.GetScreenRect().Contains(position))
		{
			SelectLevel.LevelNum++;
			Loading.levelName = "Level"+SelectLevel.LevelNum;
			// Finishing level 9 makes LevelNum 10, which goes to SelectLevel instead of SelectGun.
			if(SelectLevel.LevelNum >= 10)
			{
				Application.LoadLevel("SelectLevel");
			}
			else{
				Application.LoadLevel("SelectGun");
			}
			
		}
		if (More_BT.GetScreenRect().Contains(position))
		{
			
			PromiseAdsManager.Instance.ShowMoreGamesNew();
			
		}
		if(Home.GetScreenRect().Contains(position))
		{
		
		Application.LoadLevel("Menu");
		
		}
		if(Share_Btn.GetScreenRect().Contains(position))
		{
			IntegerMoreGames.Share();			
		}
	}
	
	/// <summary>
	/// Label positions are fractions of the screen size. For example, RESULTS starts at 1280 /
	/// 2.62, about 488 px, on a 1280-wide screen.
	/// </summary>
	void OnGUI () 
	{
		if(visible)
		{		
			
			iTween.MoveTo(Title.gameObject,iTween.Hash("x",Titlepos.x,"y",Titlepos.y,"z",Titlepos.z,"time",0.3,"delay",0.1));
			GUI.Label(new Rect((Screen.width/2.62f),(Screen.height/4.2f), 1000, 1000), "RESULTS", guiStyle_results);			
			GUI.Label(new Rect((Screen.width/1.45f),(Screen.height/5f), 1000, 1000), "Money:",guiStyle_Yellow);
			GUI.Label(new Rect((Screen.width/3.2f),(Screen.height/1.58f), 1000, 1000), "Total Score", guiStyle_Yellow);
			GUI.Label(new Rect((Screen.width/3.15f),(Screen.height/2.75f), 1000, 1000), "Level Score", guiStyle);
			GUI.Label(new Rect((Screen.width/3.15f),(Screen.height/2.17f), 1000, 1000), "Time Bonus", guiStyle);
			
			GUI.Label(new Rect((Screen.width/3.15f),(Screen.height/1.84f), 1000, 1000), "Head Shot", guiStyle);
			 
			GUI.Label(new Rect((Screen.width/1.8f),(Screen.height/2.8f), 1000, 1000), " "+Menu.LevelScore.ToString(), guiStyle_Value);
			GUI.Label(new Rect((Screen.width/1.8f),(Screen.height/2.22f), 1000, 1000), " "+Menu.TimeScore.ToString(), guiStyle_Value);
			GUI.Label(new Rect((Screen.width/1.8f),(Screen.height/1.85f), 1000, 1000), " "+Menu.HeadScore.ToString(), guiStyle_Value);
			
			GUI.Label(new Rect((Screen.width/1.8f),(Screen.height/1.61f), 1000, 1000), " "+Menu.TotalScore.ToString(), guiStyle_Tscore_yel);
			GUI.Label(new Rect((Screen.width/1.24f),(Screen.height/4.85f), 1000, 1000), " "+Menu.Money.ToString(), guiStyle);
			
		}
	}
	
	
	/// <summary>
	/// iTween calls this when the TotCoinsimg tween finishes.
	/// </summary>
	void SpawnExplode()
	{
		Instantiate(Explode, Explodepos.transform.position, Explodepos.transform.rotation);		
	}
	
	IEnumerator wait()
	{
		visible = false;
		
		yield return new WaitForSeconds(0.5f);
	
		// When this tween finishes, SpawnExplode spawns Explode at Explodepos.
		iTween.MoveTo(TotCoinsimg.gameObject,iTween.Hash("x",0.56,"y",0.34,"z",5,"time",1,"delay",0,"onComplete","SpawnExplode","onCompleteTarget",this.gameObject));
		
		iTween.MoveTo(Home.gameObject,iTween.Hash("x",HomebtnPos.x,"y",HomebtnPos.y,"z",HomebtnPos.z,"time",1,"delay",0));			
		iTween.MoveTo(More_BT.gameObject,iTween.Hash("x",0.7,"y",0.05,"z",0,"time",1,"delay",0));
		// After 1.4 s the More button pulses in a ping-pong loop that keeps going.
		iTween.PunchScale(More_BT.gameObject,iTween.Hash("x",0.02,"y",0.02,"time",1,"delay",1.4f,"islocal",true,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(Nextbtn.gameObject,iTween.Hash("x",Nextbtnpos.x,"y",Nextbtnpos.y,"z",Nextbtnpos.z,"time",1,"delay",0.1));
		
		iTween.MoveTo(Share_Btn.gameObject,iTween.Hash("x",Share_Btnpos.x,"y",Share_Btnpos.y,"z",Share_Btnpos.z,"time",1,"delay",0.15f));
		
		visible = true;			
	}
	
	void Update()
	{
		// Clicks are ignored while the more-games overlay is showing, so they don't reach the
		// buttons underneath.
		if(Input.GetMouseButtonDown(0) && PromiseAdsManager.Instance.IsMoreGamesShowing == false)
			HandleClick(Input.mousePosition);
	}
	
	/// <summary>
	/// For example, Nextbtn at 124x107 on a 1920x1200 screen becomes 186x160.5.
	/// </summary>
	void GuiTextureSizer(GUITexture guitextureName, float textureWidth, float textureHeight)
	{
		guitextureName.pixelInset = new Rect(0, 0, Screen.width * (textureWidth / buildTexPageWidth),
			                            Screen.height * (textureHeight / buildTexPageHeight));
	}
}
