/*
 * Shared static game state; SaveGameSettings writes only the unlock flag and coin count into
 * preferences.
 */
using UnityEngine;

public static class Game
{
	public static bool isReadyForAppStore = true;
	public static int isAllThemeUnlocked;
	public static int noOfCoinsLeft;

	public static void SaveGameSettings()
	{
		PlayerPrefs.SetInt("Is All Theme Unlocked", isAllThemeUnlocked);
		PlayerPrefs.SetInt("No Of Coins Left", noOfCoinsLeft);
	}
}
