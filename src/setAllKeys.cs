/*
 * Gives the saved game its first-run defaults: each PlayerPrefs key is written only when it is not
 * already present, so later runs keep whatever values play has stored. Running in Awake puts the
 * defaults in place before the Start methods of objects in the same scene read them.
 */
using UnityEngine;

public class setAllKeys : MonoBehaviour
{


	// Use this for initialization
	void Awake ()
	{
		// Every block follows the same pattern: a key that already exists is never overwritten,
		// even if its value differs from the default. Changing a default here therefore affects
		// only installs that lack the key.
		if (!PlayerPrefs.HasKey ("IsCupcakeStoryOpen"))
			PlayerPrefsX.SetBool ("IsCupcakeStoryOpen", false);
		if (!PlayerPrefs.HasKey ("isTutorial_cupcake"))
			PlayerPrefsX.SetBool ("isTutorial_cupcake", true);

		// New players start with 500 coins; showLevelPrompt_cupcake deducts purchase prices from
		// this key and refuses any purchase above it.
		if (!PlayerPrefs.HasKey ("Total_Cash")) {
			PlayerPrefs.SetInt ("Total_Cash", 500);
		}

		if (!PlayerPrefs.HasKey ("unlimitedPudding"))
			PlayerPrefsX.SetBool ("unlimitedPudding", false);

		if (!PlayerPrefs.HasKey ("isPack4Bought"))
			PlayerPrefsX.SetBool ("isPack4Bought", false);

		if (!PlayerPrefs.HasKey ("AddTimer"))
			PlayerPrefs.SetInt ("AddTimer", 0);

		if (!PlayerPrefs.HasKey ("AddMultiplier"))
			PlayerPrefs.SetInt ("AddMultiplier", 0);

		if (!PlayerPrefs.HasKey ("removeAdd"))
			PlayerPrefsX.SetBool ("removeAdd", false);

		if (!PlayerPrefs.HasKey ("leaderBoardScore"))
			PlayerPrefs.SetInt ("leaderBoardScore", 0);

		if (!PlayerPrefs.HasKey ("totalItemTypeBought"))
			PlayerPrefs.SetInt ("totalItemTypeBought", 0);

		// Bun and base fill counts start at 1, while cream, icing, fruit, toppings and pudding
		// counts start at 0. The purchase methods add 1 to these counts, so buying a tier two bun
		// moves baseBuyCount from 1 to 2.
		if (!PlayerPrefs.HasKey ("baseBuyCount"))
			PlayerPrefs.SetInt ("baseBuyCount", 1);

		if (!PlayerPrefs.HasKey ("baseFillBuyCount"))
			PlayerPrefs.SetInt ("baseFillBuyCount", 1);

		if (!PlayerPrefs.HasKey ("creamBuyCount"))
			PlayerPrefs.SetInt ("creamBuyCount", 0);

		if (!PlayerPrefs.HasKey ("icingBuyCount"))
			PlayerPrefs.SetInt ("icingBuyCount", 0);

		if (!PlayerPrefs.HasKey ("fruitBuyCount"))
			PlayerPrefs.SetInt ("fruitBuyCount", 0);

		if (!PlayerPrefs.HasKey ("toppingsBuyCount"))
			PlayerPrefs.SetInt ("toppingsBuyCount", 0);

		if (!PlayerPrefs.HasKey ("PuddingBuyCount"))
			PlayerPrefs.SetInt ("PuddingBuyCount", 0);

		if (!PlayerPrefs.HasKey ("sweetBallCount_cupcake"))
			PlayerPrefs.SetInt ("sweetBallCount_cupcake", 0);

		if (!PlayerPrefs.HasKey ("cookieCount_cupcake"))
			PlayerPrefs.SetInt ("cookieCount_cupcake", 0);

		if (!PlayerPrefs.HasKey ("colorcandyCount_cupcake"))
			PlayerPrefs.SetInt ("colorcandyCount_cupcake", 0);

		// These four flags are written with SetInt and start at 1, unlike the bool flags above,
		// which are written through PlayerPrefsX.SetBool.
		if (!PlayerPrefs.HasKey ("iscreamBought"))
			PlayerPrefs.SetInt ("iscreamBought", 1);

		if (!PlayerPrefs.HasKey ("isicingBought"))
			PlayerPrefs.SetInt ("isicingBought", 1);

		if (!PlayerPrefs.HasKey ("isfruitBought"))
			PlayerPrefs.SetInt ("isfruitBought", 1);

		if (!PlayerPrefs.HasKey ("istoppingsBought"))
			PlayerPrefs.SetInt ("istoppingsBought", 1);

		if (!PlayerPrefs.HasKey ("savinPotCount"))
			PlayerPrefs.SetInt ("savinPotCount", 1);

		// Set upgrade levels
		if (!PlayerPrefs.HasKey ("base_upgradeNo"))
			PlayerPrefs.SetInt ("base_upgradeNo", 0);
		// Each upgrade level starts at 0, including all three fruit, topping and pudding slots.
		if (!PlayerPrefs.HasKey ("baseFill_upgradeNo"))
			PlayerPrefs.SetInt ("baseFill_upgradeNo", 0);
		if (!PlayerPrefs.HasKey ("cream_upgradeNo"))
			PlayerPrefs.SetInt ("cream_upgradeNo", 0);
		if (!PlayerPrefs.HasKey ("icing_upgradeNo"))
			PlayerPrefs.SetInt ("icing_upgradeNo", 0);
		if (!PlayerPrefs.HasKey ("fruits1_upgradeNo"))
			PlayerPrefs.SetInt ("fruits1_upgradeNo", 0);
		if (!PlayerPrefs.HasKey ("fruits2_upgradeNo"))
			PlayerPrefs.SetInt ("fruits2_upgradeNo", 0);
		if (!PlayerPrefs.HasKey ("fruits3_upgradeNo"))
			PlayerPrefs.SetInt ("fruits3_upgradeNo", 0);
		if (!PlayerPrefs.HasKey ("topping1_upgradeNo"))
			PlayerPrefs.SetInt ("topping1_upgradeNo", 0);
		if (!PlayerPrefs.HasKey ("topping2_upgradeNo"))
			PlayerPrefs.SetInt ("topping2_upgradeNo", 0);
		if (!PlayerPrefs.HasKey ("topping3_upgradeNo"))
			PlayerPrefs.SetInt ("topping3_upgradeNo", 0);
		if (!PlayerPrefs.HasKey ("Pudding1_upgradeNo"))
			PlayerPrefs.SetInt ("Pudding1_upgradeNo", 0);
		if (!PlayerPrefs.HasKey ("Pudding2_upgradeNo"))
			PlayerPrefs.SetInt ("Pudding2_upgradeNo", 0);
		if (!PlayerPrefs.HasKey ("Pudding3_upgradeNo"))
			PlayerPrefs.SetInt ("Pudding3_upgradeNo", 0);
	}

	void Start ()
	{
	}
}
