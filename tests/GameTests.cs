/*
 * Drives the game through Host.Do commands and checks what it leaves behind: objects found by
 * name, saved PlayerPrefs, static scores and the engine's log lines. The constructor resets the
 * shared static state that one test would otherwise pass to the next. Saw matches a log line with
 * or without its time stamp, and LastLoaded reads the scene from the latest "level loaded" line.
 * Time stamps count from zero at each scene load, because Engine.Frame resets Time.time when it
 * builds a scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a thing the game does, through the example's scenes, then the rules that these rest on.
public class GameTests
{
	/// <summary>
	/// Statics that this does not touch, such as Menu's scores, SelectLevel.LevelNum and
	/// SelectGun.UnlockGuns, are set by the tests that read them.
	/// </summary>
	public GameTests()
	{
		Screen.width = 1280;
		Screen.height = 800;
		Time.timeScale = 1;
		PlayerPrefs.DeleteAll();
		Engine.Objects.Clear();
		Engine.Lines.Clear();
		PromiseAdsManager.Instance.IsMoreGamesShowing = false;
	}

	static void Do(params string[] commands)
	{
		foreach (string command in commands) Host.Do(command);
	}

	// A line of the log, with its time or at any time.
	static void Saw(params string[] lines)
	{
		// An expected line with its time, such as "1.90 Gun plays Shoot", must equal a whole line;
		// one without a time matches the end of any line.
		foreach (string line in lines) Assert.Contains(Engine.Lines, l => l == line || l.EndsWith(" " + line));
	}

	static GameObject Named(string name)
	{
		return Engine.Objects.Find(o => o.name == name);
	}

	static string LastLoaded()
	{
		// Split(": ") keeps the text after the first colon and space, which is the scene name.
		return Engine.Lines.Last(l => l.Contains("level loaded: ")).Split(": ")[1];
	}

	[Fact]
	public void SplashCountsDotsFadesAndTurns()
	{
		Do("load PromiseLoading");
		TextMesh text = Named("LoadingText").GetComponent<TextMesh>();
		GUITexture logo = Named("promiselogo").guiTexture;
		Transform spinner = Named("PromiseLoading").transform;
		Assert.Equal("Loading.", text.text);
		Assert.Equal(0, logo.color.a);
		// Waits add up from the load, so the checks fall at 1.5, 2.0 and 3.5 seconds of game time.
		Do("wait 1.5");
		Assert.Equal("Loading...", text.text);
		Assert.Equal(0, Named("plystore").guiTexture.color.a);
		Assert.Equal(Color.white, Named("Camera").camera.backgroundColor);
		Assert.Equal(Color.black, text.color);
		float turned = spinner.rotation.eulerAngles.z;
		Do("wait 0.5");
		Assert.Equal("Loading.", text.text);
		// The precision of 3 places absorbs float error from angles summed frame by frame.
		Assert.Equal(turned - 3 * 25, spinner.rotation.eulerAngles.z, 3);
		Do("wait 1.5");
		Assert.Equal(1, logo.color.a, 3);
	}

	[Fact]
	public void MenuReadsGunFlagsAfterWritingDefaults()
	{
		// The array is static and would otherwise keep flags from an earlier test.
		SelectGun.UnlockGuns = new bool[5];
		Menu.Money = 70;
		Do("load Menu");
		Assert.False(SelectGun.UnlockGuns[0]);
		Assert.Equal(new[] { "true", "false", "false", "false", "false" }, Enumerable.Range(1, 5).Select(n => PlayerPrefs.GetString("GunNumber" + n)));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal(70, PlayerPrefs.GetInt("totmoney"));
		PlayerPrefs.SetString("GunNumber4", "true");
		PlayerPrefs.SetInt("totmoney", 900);
		// Keys saved before this second load show that Menu reads existing values instead of
		// writing its defaults again.
		Do("load Menu");
		Assert.Equal(new[] { true, false, false, true, false }, SelectGun.UnlockGuns);
		Assert.Equal(900, Menu.Money);
	}

	[Fact]
	public void GunShowFiresTheBulletAndTheCameraRidesIt()
	{
		Do("load Menu", "wait 3.5");
		Transform camera = Named("FOllowCam").transform, bullet = Named("Bullet").transform;
		Vector3 menuView = new Vector3(0, 1, -10);
		Assert.Same(bullet, camera.parent);
		Assert.NotEqual(menuView, camera.position);
		Assert.NotEqual(new Quaternion(), camera.rotation);
		Assert.False(Named("SteadyCam").activeSelf);
		Do("wait 0.5");
		Saw("0.40 Gun plays Bolt", "1.90 Gun plays Shoot", "1.90 Bullet shown", "1.90 BulletOutEffect shown", "3.70 BulletEffect shown", "3.90 Bullet hidden");
		Assert.Equal("(1.9, -2.2, 54)", bullet.localPosition.ToString());
		Assert.Null(camera.parent);
		Assert.Equal(menuView, camera.position);
		Assert.Equal(new Quaternion(), camera.rotation);
	}

	[Fact]
	public void DinoWalksInThenSniffsAndRoarsForEver()
	{
		Do("load Menu", "wait 12");
		Saw("0.00 Dino plays Walk", "4.90 Dino plays sneep", "5.40 Dino plays sneep", "6.30 Dino plays Roaring", "8.30 Dino plays sneep", "10.80 Dino plays sneep", "11.70 Dino plays Roaring");
		Assert.Equal("(118.2, 1, 60)", Named("Dino").transform.position.ToString());
	}

	[Fact]
	public void LevelCompleteLoadsTwoSecondsAfterTheTargetAtNormalSpeed()
	{
		// The level command hands DinoTarget 2 body kills and 0 head kills; after one kill and a
		// second of waiting, Level1 is still the last scene loaded.
		Do("level 1 2 0", "kill body", "wait 1");
		Assert.Equal("Level1", LastLoaded());
		Do("kill body");
		Time.timeScale = 0.5f;
		// Frame scales each step by timeScale, so Round(3.9 / 0.02) = 195 frames of 0.01 seconds
		// add only 1.95 seconds of game time.
		Do("wait 3.9");
		Assert.Equal("Level1", LastLoaded());
		Do("wait 0.2");
		Assert.Equal("LevelComplete", LastLoaded());
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData("level 3 1 1", "kill body", "LevelComplete")]
	[InlineData("level 4 1 1", "kill body", "LevelComplete")]
	[InlineData("level 5 1 1", "kill body", "LevelComplete")]
	[InlineData("level 6 1 1", "kill body", "LevelComplete")]
	[InlineData("level 7 1 1", "kill body", "LevelComplete")]
	[InlineData("level 9 1 1", "kill body", "LevelComplete")]
	[InlineData("level 9 1 1", "kill head", "Level9")]
	[InlineData("level 2 1 1", "kill body", "Level2")]
	[InlineData("level 2 1 1", "kill head", "Level2")]
	[InlineData("level 2 1 1", "kill body,kill head", "LevelComplete")]
	[InlineData("level 8 1 1", "kill body", "Level8")]
	[InlineData("level 8 1 1", "kill head", "LevelComplete")]
	[InlineData("level 10 1 1", "kill body", "Level10")]
	[InlineData("level 10 1 1", "kill head", "GameWin")]
	[InlineData("level 1 1 0", "fail,kill body", "Level1")]
	public void EachLevelHasItsTarget(string level, string kills, string loads)
	{
		Do(level);
		// A comma separates several commands within one case, as in "kill body,kill head".
		Do(kills.Split(','));
		Do("wait 2.1");
		Assert.Equal(loads, LastLoaded());
	}

	[Fact]
	public void DinoAttackShowsTheFittedBlood()
	{
		// Picture builds Blood1 at 1280 by 800, so an inset of 1920 by 1200 shows that the game
		// fitted it to the screen size set first.
		Do("screen 1920 1200", "level 1 5 0");
		GameObject blood = Named("Blood1");
		Assert.False(blood.activeSelf);
		Assert.Equal(1920, blood.guiTexture.pixelInset.width, 3);
		Assert.Equal(1200, blood.guiTexture.pixelInset.height, 3);
		Do("attack");
		Assert.True(blood.activeSelf);
	}

	[Fact]
	public void LevelCompleteUnlocksScoresAndSlidesIn()
	{
		PlayerPrefs.SetInt("LevelsUnlocked", 4);
		SelectLevel.LevelNum = 4;
		Menu.Money = 100;
		Menu.TotalScore = 10;
		Menu.HeadScore = 50;
		Do("load LevelComplete");
		Assert.Equal(4, SelectLevel.LevelNum);
		Assert.Equal(5, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal(3000, Menu.LevelScore);
		Assert.InRange(Menu.TimeScore, 100, 499);
		// 10 already held, plus 3000 level score and 50 head score, gives 3060 plus the time
		// bonus; Money is 100 + 3000 + 50 = 3150 plus the same bonus.
		Assert.Equal(3060 + Menu.TimeScore, Menu.TotalScore);
		Assert.Equal(3150 + Menu.TimeScore, Menu.Money);
		Assert.Equal(Menu.Money, PlayerPrefs.GetInt("totmoney"));
		Rect home = Named("Home").guiTexture.pixelInset, next = Named("Nextbtn").guiTexture.pixelInset;
		Assert.Equal(new[] { 93f, 80, 124, 107 }, new[] { home.width, home.height, next.width, next.height }.Select(f => (float)System.Math.Round(f, 3)));
		Do("wait 1.5");
		Saw("0.30 ad asked for: LEVEL_COMPLETE", "1.50 Explode(Clone) spawned at (0.6, 0.4, 5)");
		Assert.Equal(new[] { "RESULTS", "Money:", "Total Score", "Level Score", "Time Bonus", "Head Shot", "3000", "" + Menu.TimeScore, "50", "" + Menu.TotalScore, "" + Menu.Money }, Engine.Labels);
		Assert.Equal("(0.45, 0.07, 1)", Named("Nextbtn").transform.position.ToString());
		Do("wait 0.6");
		Assert.NotEqual(new Vector3(1, 1, 1), Named("More_BT").transform.localScale);
	}

	[Fact]
	public void LevelCompleteUnlocksNothingBelowTheHighestLevel()
	{
		PlayerPrefs.SetInt("LevelsUnlocked", 5);
		SelectLevel.LevelNum = 3;
		Do("load LevelComplete");
		Assert.Equal(3, SelectLevel.LevelNum);
		Assert.Equal(5, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal(4000, Menu.LevelScore);
	}

	[Fact]
	public void LevelCompleteOnlyNextAdvancesTheLevel()
	{
		PlayerPrefs.SetInt("LevelsUnlocked", 3);
		SelectLevel.LevelNum = 3;
		Do("load LevelComplete", "wait 1.5", "click More_BT", "click Share_Btn");
		Saw("more games asked for", "sharing asked for");
		Assert.Equal(3, SelectLevel.LevelNum);
		Do("click Nextbtn");
		// Next goes through SelectGun, with the level to play held in Loading.levelName.
		Assert.Equal("Level4", Loading.levelName);
		Assert.Equal("SelectGun", LastLoaded());
	}

	[Theory]
	[InlineData(9, "Nextbtn", "SelectLevel")]
	[InlineData(3, "Home", "Menu")]
	public void LevelCompleteButtonLoads(int level, string button, string scene)
	{
		PlayerPrefs.SetInt("LevelsUnlocked", 10);
		SelectLevel.LevelNum = level;
		Do("load LevelComplete", "wait 1.5", "click " + button);
		Assert.Equal(scene, LastLoaded());
	}

	[Fact]
	public void LevelCompleteIgnoresClicksWhileMoreGamesShow()
	{
		PlayerPrefs.SetInt("LevelsUnlocked", 10);
		SelectLevel.LevelNum = 3;
		Do("load LevelComplete", "wait 1.5");
		PromiseAdsManager.Instance.IsMoreGamesShowing = true;
		Do("click Nextbtn");
		Assert.Equal(3, SelectLevel.LevelNum);
		Assert.Equal("LevelComplete", LastLoaded());
	}

	[Fact]
	public void MoreGamesButtonsAskForTheMoreGamesView()
	{
		Do("load Menu", "wait 1", "click Moregames");
		// The load leaves time at 0.02 and wait 1 adds 50 frames, so the first click's frame runs
		// at 1.02; MoreGamesElbelor has no GUITexture, so its OnMouseDown runs at once, at 1.04.
		Saw("1.02 more games asked for");
		Do("click MoreGamesElbelor");
		Saw("1.04 more games asked for");
	}

	[Fact]
	public void FindAndFitScalesByTheScreenWidth()
	{
		Screen.width = 1920;
		new GameObject("Button").AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 128, 64);
		// 1920 / 1280 = 1.5, so 128 by 64 becomes 192 by 96.
		Rect fitted = GUIUtils.FindAndFit("Button").pixelInset;
		Assert.Equal(192, fitted.width, 3);
		Assert.Equal(96, fitted.height, 3);
	}
}
