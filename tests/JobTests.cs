using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of JOBS.md, then the rules that the jobs rest on.
public class JobTests
{
	public JobTests()
	{
		Screen.width = 1280;
		Screen.height = 800;
		Time.timeScale = 1;
		PlayerPrefs.DeleteAll();
		Engine.Objects.Clear();
		Engine.Lines.Clear();
		PromiseAdsManager.Instance.IsMoreGamesShowing = false;
	}

	[Fact]
	public void FindAndFitScalesByTheScreenWidth()
	{
		Screen.width = 1920;
		new GameObject("Button").AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 128, 64);
		Rect fitted = GUIUtils.FindAndFit("Button").pixelInset;
		Assert.Equal(192, fitted.width, 3);
		Assert.Equal(96, fitted.height, 3);
	}
}
