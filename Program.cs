/*
 * Builds the main screen, billing script and purchase controller, wakes them in order, buys the
 * product named by the first argument or else the first coin pack, and prints the coins.
 */
using UnityEngine;
using UnityEngine.UI;

class Program
{
	static void Main(string[] args)
	{
		MainScreen mainScreen = new MainScreen();
		mainScreen.coinsText = new Text();
		mainScreen.SendMessage("Awake");
		new OpenIABTest().SendMessage("Awake");
		InAppController controller = new InAppController();
		controller.SendMessage("Awake");
		controller.SendMessage("Start");
		controller.PurchaseProduct(args.Length > 0 ? args[0] : InAppController.coinPack1IAPIdentifier);
		Debug.Log("Coins left: " + Game.noOfCoinsLeft);
	}
}
