// Plain stand-in for the device's share sheet, which is not rebuilt: it prints that sharing was asked for.
using UnityEngine;

public static class IntegerMoreGames
{
	public static void Share() { Engine.Say("sharing asked for"); }
}
