// Stand-in for the OpenIAB billing plug-in's script, which is not on this machine: it answers unpaid unless a test sets paid.
using UnityEngine;

public class OpenIABTest : MonoBehaviour
{
	internal static OpenIABTest instance;
	public static bool paid;

	void Awake()
	{
		instance = this;
	}

	public void PurchaseProduct(string productIdentifier)
	{
		if (paid)
		{
			InAppController.instance.OnPurchaseSuccessful(productIdentifier, string.Empty, 1);
		}
		else
		{
			InAppController.instance.OnPurchaseFailed("unpaid");
		}
	}
}
