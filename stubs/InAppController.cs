// Stand-in for the store's billing: every purchase stays unpaid and grants nothing. Only a test's own
// call to ReportPurchase makes it report the asked product as bought, to scriptUpgrade.BuySuccess.
using UnityEngine;

public class InAppController
{
	public static UpgradeManager scriptUpgrade;
	static string productAsked;

	public static void Buy(string productId)
	{
		productAsked = productId;
		Debug.Log("Store: " + productId + " not paid");
	}

	public static void ReportPurchase()
	{
		scriptUpgrade.BuySuccess(productAsked);
	}
}
