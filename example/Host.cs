// The example host: it does the engine's part for the game's scripts, building each scene with its
// objects and fields, running frames and delivering clicks, from commands typed one a line.
using System;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Seconds of game time in each simulated frame; wait 1.5 runs Round(1.5 / 0.02) = 75 frames.
	/// </summary>
	const float Step = 0.02f;
	/// <summary>
	/// Kill targets from the last level command, handed to the DinoTarget of the next Level scene;
	/// a plain "load LevelN" reuses them.
	/// </summary>
	static int body, head;

	/// <summary>
	/// Runs before Host is first used, so Main and the tests' Host.Do both install the scene
	/// builder before any load.
	/// </summary>
	static Host()
	{
		Engine.Build = Build;
	}

	public static void Main()
	{
		// Starts on the splash scene, then reads commands until input ends.
		Do("load PromiseLoading");
		string line;
		while ((line = Console.ReadLine()) != null) Do(line);
	}

	public static void Do(string line)
	{
		// Empty entries are dropped, so extra spaces do no harm and a blank line does nothing.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		try
		{
			switch (w[0])
			{
				case "wait":
					for (int frames = (int)Math.Round(float.Parse(w[1]) / Step); frames > 0; frames--) Engine.Frame(Step);
					// Labels hold what the last frame's OnGUI calls drew.
					if (Engine.Labels.Count > 0) Console.WriteLine("on the screen: " + string.Join(" | ", Engine.Labels));
					break;
				case "click":
					// A click on a GUITexture only presses the mouse for the next frame, so one
					// frame must run for the press to be seen.
					Engine.Click(Named(w[1]));
					Engine.Frame(Step);
					break;
				case "level":
					// What the level-select screen does.
					SelectLevel.LevelNum = int.Parse(w[1]);
					// Form: level number, body kills, head kills.
					body = int.Parse(w[2]);
					head = int.Parse(w[3]);
					Do("load Level" + w[1]);
					break;
				case "load":
					Application.LoadLevel(w[1]);
					// Frame(0) lets the pending load take effect without time passing, building
					// the scene at that frame's end; the second frame runs the new objects' Awake,
					// Start and first Update.
					Engine.Frame(0);
					Engine.Frame(Step);
					break;
				case "kill":
					// As the hit scripts count a kill.
					if (w[1] == "body") DinoTarget.dinokilled++;
					else if (w[1] == "head") DinoTarget.DinoHeadDieCount++;
					else goto default;
					break;
				case "attack": DinoAttack.mee.activeanim(); break;
				case "fail": LevelFail.islevelfail = true; break;
				case "screen":
					Screen.width = int.Parse(w[1]);
					Screen.height = int.Parse(w[2]);
					break;
				case "show": Show(Named(w[1])); break;
				default: Console.WriteLine("unknown command: " + line); break;
			}
		}
		catch (Exception e)
		{
			// A missing word, a bad number or an unknown object is reported, and the next command
			// still runs.
			Console.WriteLine("not done: " + line + ": " + e.Message);
		}
	}

	static GameObject Named(string name)
	{
		// Hidden objects are found too, unlike GameObject.Find, which skips inactive ones.
		return Engine.Objects.Find(o => o.name == name) ?? throw new ArgumentException("no object " + name);
	}

	static void Show(GameObject o)
	{
		string text = o.name + (o.activeSelf ? " shown" : " hidden") + " at " + o.transform.position;
		if (o.guiTexture != null) text += ", on the screen " + o.guiTexture.GetScreenRect() + ", colour " + o.guiTexture.color;
		if (o.camera != null) text += ", background " + o.camera.backgroundColor;
		TextMesh mesh = o.GetComponent<TextMesh>();
		if (mesh != null) text += ", text \"" + mesh.text + "\" in " + mesh.color;
		Console.WriteLine(text);
	}

	// Each scene's objects, named as the scripts find them, with the fields that the scene sets.
	static void Build(string scene)
	{
		switch (scene)
		{
			case "PromiseLoading":
				PromiseLoading loading = new GameObject("PromiseLoading").AddComponent<PromiseLoading>();
				loading.plystore = Picture("plystore", 0.4f, 0.1f, 256, 96);
				loading.promiselogo = Picture("promiselogo", 0.4f, 0.4f, 256, 256);
				loading.loadingTxt = new GameObject("LoadingText").AddComponent<TextMesh>();
				loading.thisCam = new GameObject("Camera").AddComponent<Camera>();
				break;
			case "Menu":
				new GameObject("Menu").AddComponent<Menu>();
				GameObject gun = new GameObject("Gun");
				gun.AddComponent<Animation>();
				Gun_Anim show = gun.AddComponent<Gun_Anim>();
				show.Bullet = new GameObject("Bullet");
				show.FOllowCam = new GameObject("FOllowCam").AddComponent<Camera>();
				show.FOllowCam.transform.position = new Vector3(0, 1, -10);
				show.FOllowCam.gameObject.AddComponent<MenuCam>();
				show.SteadyCam = new GameObject("SteadyCam").AddComponent<Camera>();
				show.BulletEffect = new GameObject("BulletEffect");
				show.BulletOutEffect = new GameObject("BulletOutEffect");
				GameObject dino = new GameObject("Dino");
				dino.AddComponent<Animation>();
				dino.AddComponent<DinoAction>();
				Picture("Moregames", 0.85f, 0.85f, 128, 64).AddComponent<Moregames>();
				new GameObject("MoreGamesElbelor").AddComponent<MoreGamesElbelor>();
				break;
			case "LevelComplete":
				// Off screen at first, so that they slide in; Coinsimg stays where it is.
				foreach (string name in new[] { "Title", "Home", "Nextbtn", "More_BT", "Share_Btn", "TotCoinsimg" })
					Picture(name, -1, -1, 128, 64);
				Picture("Coinsimg", 0.45f, 0.34f, 64, 64);
				LevelComplete complete = new GameObject("LevelComplete").AddComponent<LevelComplete>();
				complete.guiStyle = new GUIStyle();
				complete.guiStyle_Yellow = new GUIStyle();
				complete.guiStyle_Value = new GUIStyle();
				complete.guiStyle_results = new GUIStyle();
				complete.guiStyle_Tscore_yel = new GUIStyle();
				// A prefab, not in the scene.
				complete.Explode = new GameObject("Explode");
				// Taken out of the scene list, so it gets no frames and Named cannot find it;
				// Instantiate copies its components into a new object that joins the list.
				Engine.Objects.Remove(complete.Explode);
				complete.Explodepos = new GameObject("Explodepos");
				complete.Explodepos.transform.position = new Vector3(0.6f, 0.4f, 5);
				break;
			default:
				// Level1..Level10; SelectGun, SelectLevel and GameWin are not in this code.
				if (!scene.StartsWith("Level")) break;
				// The flag is static, so without this a fail would carry into the next level.
				LevelFail.islevelfail = false;
				DinoTarget target = new GameObject("DinoTarget").AddComponent<DinoTarget>();
				target.BodyHitDie = body;
				target.HeadHitDie = head;
				Picture("Blood1", 0, 0, 1280, 800).AddComponent<DinoAttack>();
				break;
		}
	}

	// Blank placeholder art.
	static GameObject Picture(string name, float x, float y, float width, float height)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		// The inset gives only the size; GetScreenRect adds the position times the screen size, so
		// x 0.4 on a 1280-wide screen starts at 512 pixels.
		o.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, width, height);
		return o;
	}
}
