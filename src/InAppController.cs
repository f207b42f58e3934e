/*
 * Handles in-app purchases. PurchaseProduct passes the product identifier to OpenIABTest.instance,
 * or in testing mode schedules DummyPurchase to fake a success after dummyTestingTime seconds.
 * OnPurchaseSuccessful maps the identifier to a reward: coins added to Game.noOfCoinsLeft, or the
 * all-themes flag. It then refreshes the active screen's GUI, records in PlayerPrefs that a
 * purchase happened, and saves game settings. Other code reaches this component through the static
 * instance set in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class InAppController : MonoBehaviour
{
	internal static InAppController instance;
	private bool purchaseUnderProcess;
	
	public static string coinPack1IAPIdentifier = "com.example.games.vegas.hot.slots.casino.jackpot.coinpack1";
	public static string coinPack2IAPIdentifier = "com.example.games.vegas.hot.slots.casino.jackpot.coinpack2";
	public static string coinPack3IAPIdentifier = "com.example.games.vegas.hot.slots.casino.jackpot.coinpack3";
	public static string coinPack4IAPIdentifier = "com.example.games.vegas.hot.slots.casino.jackpot.coinpack4";
	public static string coinPack5IAPIdentifier = "com.example.games.vegas.hot.slots.casino.jackpot.coinpack5";
	public static string specialPack1 = "com.example.games.vegas.hot.slots.casino.jackpot.specialcoinpack1";
	public static string unlockAllThemeIdentifier = "com.example.games.vegas.hot.slots.casino.jackpot.unlockallthemes";
	
	public static int hasDoneIap=0;
	internal bool isTesting = true;

	private float dummyTestingTime = 3f;
	private string currentDummyIdentifier = string.Empty;
	
	void Awake()
	{
		instance = this;
		// Testing mode stays on unless Game.isReadyForAppStore is true.
		if(Game.isReadyForAppStore)
		{
			isTesting = false;
		}
		else
		{
			print("Purchased Enable");
		}
	}
	
	void Start()
	{
		// Falls back to the current value, initially 0, when the key has never been saved.
		hasDoneIap = PlayerPrefs.GetInt("Has Done IAP" ,hasDoneIap);
	}
	
	internal void OnPurchaseSuccessful(string productIdentifier, string receipt, int quantity)
	{
		// An unrecognised identifier grants nothing but still runs every step below, including
		// setting hasDoneIap.
		if (productIdentifier == unlockAllThemeIdentifier) 
		{
			Game.isAllThemeUnlocked=1;
		}
		else if (productIdentifier == coinPack1IAPIdentifier)
		{
			Game.noOfCoinsLeft+=10000;
		}
		else if (productIdentifier == coinPack2IAPIdentifier)
		{
			Game.noOfCoinsLeft+=30000;
		}
		else if (productIdentifier == coinPack3IAPIdentifier)
		{
			Game.noOfCoinsLeft+=80000;
		}
		else if (productIdentifier == coinPack4IAPIdentifier)
		{
			Game.noOfCoinsLeft+=250000;
		}
		else if (productIdentifier == coinPack5IAPIdentifier)
		{
			Game.noOfCoinsLeft+=550000;
		}

		UpdateGUI ();

		hasDoneIap = 1;
		PlayerPrefs.SetInt("Has Done IAP" , hasDoneIap);
		Game.SaveGameSettings ();
		purchaseUnderProcess = false;
		
		if (isTesting)
		{
			print("Dummy Purchase : "+currentDummyIdentifier+" Successful");
		}

		// Only the theme unlock reloads the current scene; coin packs rely on UpdateGUI alone.
		if (productIdentifier == unlockAllThemeIdentifier)
			Application.LoadLevel (Application.loadedLevel);

	}

	internal void UpdateGUI()
	{
		// "Main Menu" uses MainScreen and any other scene uses GUIManager, so the matching
		// instance must exist.
		if(Application.loadedLevelName == "Main Menu")
		{
			Debug.Log("hackyhack: call lobby");
			MainScreen.instance.UpdateGUI();
		}
		else
		{
			GUIManager.instance.UpdateGUI();
		}
	}
	
	internal void OnPurchaseFailed(string error)
	{
		Debug.Log ("purchase failed with error: " + error);
		purchaseUnderProcess = false;
	}
	
	void DummyPurchase() 
	{
		// Reads the identifier stored by PurchaseProduct. A second request within the delay
		// overwrites it, so both scheduled calls grant the later product.
		OnPurchaseSuccessful (currentDummyIdentifier,string.Empty,1);
	}

	public void PurchaseProduct(string productIdentifier)
	{
		Debug.Log("hackyhack: PurchaseProduct function");
		Debug.Log("hackyhack: productid :" + productIdentifier);
		purchaseUnderProcess = true;
		if (isTesting) 
		{
			currentDummyIdentifier = productIdentifier;
			// Invoke finds the method by its name string, so renaming DummyPurchase breaks this
			// without a compile error.
			Invoke ("DummyPurchase" , dummyTestingTime);
		}
		else
		{
			OpenIABTest.instance.PurchaseProduct(productIdentifier);
		}
	}
	
	void RemoveActivityView()
	{

	}
}
