// Plain stand-in for the ad service, which is not rebuilt: it prints what it was asked for and shows nothing.
using UnityEngine;

public enum GameState { LEVEL_COMPLETE }

public class PromiseAdsManager
{
	public static PromiseAdsManager Instance = new PromiseAdsManager();
	// Stays false unless a test sets it.
	public bool IsMoreGamesShowing;

	public void ShowAd(GameState state) { Engine.Say("ad asked for: " + state); }
	public void ShowMoreGamesNew() { Engine.Say("more games asked for"); }
}
