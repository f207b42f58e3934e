/*
 * Wake creates and wakes both screens, the billing script and the controller; each test then buys
 * one product and checks coins, saved preferences or a label.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InAppControllerTests
{
	Text mainText = new Text();
	Text guiText = new Text();

	/// <summary>
	/// xUnit creates a new instance for each test, so these lines reset the statics that earlier
	/// tests changed.
	/// </summary>
	public InAppControllerTests()
	{
		Game.isReadyForAppStore = true;
		Game.noOfCoinsLeft = 0;
		Game.isAllThemeUnlocked = 0;
		OpenIABTest.paid = false;
		Application.loadedLevelName = "Main Menu";
	}

	InAppController Wake()
	{
		MainScreen mainScreen = new MainScreen();
		mainScreen.coinsText = mainText;
		mainScreen.SendMessage("Awake");
		GUIManager guiManager = new GUIManager();
		guiManager.coinsText = guiText;
		guiManager.SendMessage("Awake");
		new OpenIABTest().SendMessage("Awake");
		InAppController controller = new InAppController();
		controller.SendMessage("Awake");
		controller.SendMessage("Start");
		return controller;
	}

	[Fact]
	public void CoinPackIsCreditedSavedAndShown()
	{
		OpenIABTest.paid = true;
		Wake().PurchaseProduct(InAppController.coinPack2IAPIdentifier);
		Assert.Equal(30000, PlayerPrefs.GetInt("No Of Coins Left", 0));
		Assert.Equal("30000", mainText.text);
		InAppController.hasDoneIap = 0;
		Wake();
		Assert.Equal(1, InAppController.hasDoneIap);
	}

	[Fact]
	public void UnlockAllThemesIsSavedAndShownInAnotherLevel()
	{
		OpenIABTest.paid = true;
		Game.noOfCoinsLeft = 500;
		// Outside the main menu, the coin count is expected in the GUIManager label.
		Application.loadedLevelName = "Level 1";
		Wake().PurchaseProduct(InAppController.unlockAllThemeIdentifier);
		Assert.Equal(1, PlayerPrefs.GetInt("Is All Theme Unlocked", 0));
		Assert.Equal("500", guiText.text);
	}

	[Fact]
	public void RefusedPurchaseCreditsNothing()
	{
		// paid is still false from the constructor, so the stub reports failure.
		Wake().PurchaseProduct(InAppController.coinPack1IAPIdentifier);
		Assert.Equal(0, Game.noOfCoinsLeft);
	}

	[Fact]
	public void DummyPurchaseIsCreditedBeforeAppStoreRelease()
	{
		// Before release, the first pack is expected to credit 10000 coins even though the stub
		// refuses payment.
		Game.isReadyForAppStore = false;
		Wake().PurchaseProduct(InAppController.coinPack1IAPIdentifier);
		Assert.Equal(10000, Game.noOfCoinsLeft);
	}
}
