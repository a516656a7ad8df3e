// Billing stand-in (not the store's billing service): a purchase request is logged and answered
// unpaid, so nothing is granted and no purchase flag is raised.
using UnityEngine;

public static class Billing_New
{
	public static void purchase(string productId)
	{
		Debug.Log("Billing_New.purchase " + productId + ": not paid");
	}
}
