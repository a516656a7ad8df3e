using UnityEngine;

/// <summary>
/// The store's price strings (slots 0 to 17) and the flags raised when a purchase completes.
/// </summary>
public class StoreManagerScript : MonoBehaviour {

	public static string[] GooglePrice = new string[18];
	public static bool isOnceUpdateValue, isPack1Bought, isPack2Bought, isPack3Bought, isPack4Bought, isPack5Bought,
		isPack1Bought_cupcake, isPack2Bought_cupcake, isPack3Bought_cupcake, isPack4Bought_cupcake;
}
