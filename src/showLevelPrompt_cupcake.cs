/*
 * Shows NGUI prompt panels for the cupcake mode and sells cupcake ingredients and puddings for
 * coins kept in PlayerPrefs. Start collects the panel fields into one list, which every show and
 * hide step walks. Setting prompt_no and is_show_levelprompt makes the next Update show the
 * matching level prompt together with the shared overlay panel. Each purchase checks Total_Cash,
 * deducts the price, raises a count key seeded by setAllKeys, then loads newGamePlay; when coins
 * fall short it opens the no-coin prompt instead.
 */
using System.Collections.Generic;
using UnityEngine;

public class showLevelPrompt_cupcake : MonoBehaviour
{
	/// <summary>
	/// Set to true whenever Update handles a show request; nothing in this class sets it back to
	/// false.
	/// </summary>
	public bool prompt_active;
	/// <summary>
	/// Cleared by Update on the frame it is read, so setting it once shows one prompt.
	/// </summary>
	public bool is_show_levelprompt;
	/// <summary>
	/// Matched against panel names: a value of 7 selects the panel whose GameObject is named
	/// prompt_level7.
	/// </summary>
	public int prompt_no;
	/// <summary>
	/// Assigned only at the end of Start, so closeprompt and GoToPanel depend on Start having run.
	/// </summary>
	private List<UIPanel> panels;

	public UIPanel prompt_level3;
	public UIPanel prompt_level5;
	public UIPanel prompt_level7;
	public UIPanel prompt_level9;
	public UIPanel prompt_level11;
	public UIPanel prompt_level13;
	public UIPanel prompt_level15;
	public UIPanel prompt_level17;
	public UIPanel prompt_level19;
	public UIPanel prompt_level21;
	public UIPanel prompt_level23;
	public UIPanel prompt_level25;
	public UIPanel prompt_level27;
	public UIPanel prompt_level29;
	public UIPanel prompt_level31;
	public UIPanel prompt_level33;
	public UIPanel prompt_level35;
	public UIPanel prompt_level37;
	public UIPanel prompt_level39;
	public UIPanel prompt_trans;
	public UIPanel prompt_nocoin;
	public UIPanel BuyCoins;
	public UIPanel prompt_exit;
	public GameObject total_coins;

	// Use this for initialization
	void Start ()
	{
		// All 23 panels go in, including the overlay, no-coin, coin-shop and exit panels, so every
		// hide loop below closes those too.
		List<UIPanel> panels = new List<UIPanel> ();

		panels.Add (prompt_level3);
		panels.Add (prompt_level5);

		panels.Add (prompt_level7);
		panels.Add (prompt_level9);
		panels.Add (prompt_level11);
		panels.Add (prompt_level13);
		panels.Add (prompt_level15);
		panels.Add (prompt_level17);
		panels.Add (prompt_level19);

		panels.Add (prompt_level21);
		panels.Add (prompt_level23);
		panels.Add (prompt_level25);
		panels.Add (prompt_level27);
		panels.Add (prompt_level29);
		panels.Add (prompt_level31);
		panels.Add (prompt_level33);
		panels.Add (prompt_level35);
		panels.Add (prompt_level37);
		panels.Add (prompt_level39);
		panels.Add (prompt_trans);
		panels.Add (prompt_nocoin);
		panels.Add (BuyCoins);
		panels.Add (prompt_exit);
		this.panels = panels;

		// Outside newGamePlay every panel starts hidden; in newGamePlay they keep whatever state
		// the scene gives them.
		if (Application.loadedLevelName != "newGamePlay") {
			closeprompt ();
		}
	}
		
	// Update is called once per frame
	void Update ()
	{
		if (is_show_levelprompt) {

			is_show_levelprompt = false;
			prompt_active = true;

			// Both branches run the same name test. If no name matches, nothing is shown, although
			// prompt_active is already true.
			foreach (UIPanel panel in panels) {
				if (Application.loadedLevelName == "newGamePlay") {
					if (panel.name == "prompt_level" + prompt_no) {
						GoToPanel (panel);
					} // if
				} else if (panel.name == "prompt_level" + prompt_no) {
					GoToPanel (panel);
				}
			}
		}

		if (Application.loadedLevelName == "home_cupcake" && Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("main_home");
		}
	}
		
	/// <summary>
	/// Hides every listed panel, overlay included, then shows only the target with the overlay.
	/// Both branches of the scene test do the same.
	/// </summary>
	private void GoToPanel (UIPanel targetPanel)
	{
		foreach (UIPanel panel in panels) {
			if (Application.loadedLevelName == "newGamePlay") {	
				NGUITools.SetActive (panel.gameObject, false);
			} else {
				NGUITools.SetActive (panel.gameObject, false);
			}
		}
		NGUITools.SetActive (targetPanel.gameObject, true);
		NGUITools.SetActive (prompt_trans.gameObject, true);
	}

	/// <summary>
	/// Unlike GoToPanel, this hides nothing, so the coin shop opens on top of any panel already
	/// showing.
	/// </summary>
	public void buy_CoinsInAppStore ()
	{
		NewSoundController.Static.Play_popUpin ();
		NGUITools.SetActive (BuyCoins.gameObject, true);
		prompt_trans.gameObject.SetActive (true);	
	}

	public void closeprompt ()
	{
		foreach (UIPanel panel in panels) {
			if (Application.loadedLevelName == "newGamePlay") {	
				NGUITools.SetActive (panel.gameObject, false);
			} else {
				NGUITools.SetActive (panel.gameObject, false);
			}

		}
	}

	private void OnYesButtonClick ()
	{
		Application.Quit ();
	}

	public void storeBtn ()
	{
		NewSoundController.Static.Play_btnclick ();
		Application.LoadLevel ("storeCupcake");
	}

	//Buy Buns
	public void buy_b2 ()
	{
		// Tier two and tier three buns both add 1 to baseBuyCount and differ only in price. The
		// count therefore records purchases rather than which tier was bought.
		food_buy_method (1500, "baseBuyCount");
	}

	public void buy_b3 ()
	{
		food_buy_method (3500, "baseBuyCount");
	}

	//Buy BaseFill
	public void buy_bf2 ()
	{
		food_buy_method (1500, "baseFillBuyCount");
	}

	public void buy_bf3 ()
	{
		food_buy_method (3500, "baseFillBuyCount");
	}

	//Buy Cream
	public void buy_c1 ()
	{
		// Cream, icing, toppings and fruit each have a tier one price, and setAllKeys seeds their
		// counts at 0, where the bun counts start at 1.
		food_buy_method (900, "creamBuyCount");
	}

	public void buy_c2 ()
	{
		food_buy_method (1500, "creamBuyCount");
	}

	public void buy_c3 ()
	{
		food_buy_method (3500, "creamBuyCount");
	}

	//Buy Icing
	public void buy_i1 ()
	{
		food_buy_method (900, "icingBuyCount");
	}

	public void buy_i2 ()
	{
		food_buy_method (2000, "icingBuyCount");
	}

	public void buy_i3 ()
	{
		food_buy_method (4000, "icingBuyCount");

	}

	//Buy Toppings
	public void buy_t1 ()
	{
		food_buy_method (1200, "toppingsBuyCount");
	}

	public void buy_t2 ()
	{
		food_buy_method (2500, "toppingsBuyCount");
	}

	public void buy_t3 ()
	{
		food_buy_method (5000, "toppingsBuyCount");	

	}

	//Buy Fruits
	public void buy_f1 ()
	{
		food_buy_method (1200, "fruitBuyCount");
	}

	public void buy_f2 ()
	{
		food_buy_method (2500, "fruitBuyCount");

	}

	public void buy_f3 ()
	{
		food_buy_method (5000, "fruitBuyCount");
	}

	// For CupCakes
	public void food_buy_method (int amount, string prefabKey)
	{
		// The test is inclusive: with 2000 coins, buy_i2 at 2000 succeeds and leaves 0. A new
		// player's 500 coins fail buy_c1 at 900 and open the no-coin prompt over the overlay.
		if (PlayerPrefs.GetInt ("Total_Cash") >= amount) {
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - amount);
			if (Application.loadedLevelName != "newGamePlay") {
				total_coins.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();	
			}
			PlayerPrefs.SetInt (prefabKey, PlayerPrefs.GetInt (prefabKey) + 1);
			// closeprompt still runs after the scene load is requested, hiding the current scene's
			// panels.
			Application.LoadLevel ("newGamePlay");
			closeprompt ();
		} else {		
			NewSoundController.Static.Play_popUpin ();
			NGUITools.SetActive (prompt_nocoin.gameObject, true);
			NGUITools.SetActive (prompt_trans.gameObject, true);			
		}
	}

	// For Puddings
	public void buy_sweetBalls ()
	{
		// Costs 1200 coins for 10 sweet balls; IsBoughtSweetBalls is reset to 0 on each purchase.
		int amount = 1200;
		if (PlayerPrefs.GetInt ("Total_Cash") >= amount) {
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - amount);
			if (Application.loadedLevelName != "newGamePlay") {
				total_coins.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();	
			}
			PlayerPrefs.SetInt ("sweetBallCount_cupcake", PlayerPrefs.GetInt ("sweetBallCount_cupcake") + 10);
			PlayerPrefs.SetInt ("IsBoughtSweetBalls", 0);
			// PuddingBuyCount only rises: it becomes at least 1 here, so a value of 2 or 3 from an
			// earlier cookie or candy purchase is kept.
			if (PlayerPrefs.GetInt ("PuddingBuyCount") < 1) {
				PlayerPrefs.SetInt ("PuddingBuyCount", 1);	
			}
			Application.LoadLevel ("newGamePlay");
			closeprompt ();
		} else {			
			NewSoundController.Static.Play_popUpin ();
			NGUITools.SetActive (prompt_nocoin.gameObject, true);
			NGUITools.SetActive (prompt_trans.gameObject, true);			
		}
	}

	public void buy_cookie ()
	{
		int amount = 1500;
		if (PlayerPrefs.GetInt ("Total_Cash") >= amount) {
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - amount);
			if (Application.loadedLevelName != "newGamePlay") {
				total_coins.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();	
			}
			PlayerPrefs.SetInt ("cookieCount_cupcake", PlayerPrefs.GetInt ("cookieCount_cupcake") + 10);
			PlayerPrefs.SetInt ("IsBoughtCookie", 0);
			// Raises PuddingBuyCount to at least 2: a count of 3 stays 3, and 0 jumps straight to
			// 2.
			if (PlayerPrefs.GetInt ("PuddingBuyCount") < 2) {
				PlayerPrefs.SetInt ("PuddingBuyCount", 2);	
			}
			Application.LoadLevel ("newGamePlay");
			closeprompt ();
		} else {			
			NewSoundController.Static.Play_popUpin ();
			NGUITools.SetActive (prompt_nocoin.gameObject, true);
			NGUITools.SetActive (prompt_trans.gameObject, true);			
		}
	}

	public void buy_colorCandy ()
	{
		int amount = 2500;
		if (PlayerPrefs.GetInt ("Total_Cash") >= amount) {
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - amount);
			if (Application.loadedLevelName != "newGamePlay") {
				total_coins.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_Cash").ToString ();	
			}
			PlayerPrefs.SetInt ("colorcandyCount_cupcake", PlayerPrefs.GetInt ("colorcandyCount_cupcake") + 10);
			PlayerPrefs.SetInt ("IsBoughtColorCandy", 0);
			// After charging 2500 coins for 10 colour candies, raises PuddingBuyCount to 3 from
			// any lower value; for example, 0 or 1 becomes 3.
			if (PlayerPrefs.GetInt ("PuddingBuyCount") < 3) {
				PlayerPrefs.SetInt ("PuddingBuyCount", 3);	
			}
			Application.LoadLevel ("newGamePlay");
			closeprompt ();
		} else {			
			NewSoundController.Static.Play_popUpin ();
			NGUITools.SetActive (prompt_nocoin.gameObject, true);
			NGUITools.SetActive (prompt_trans.gameObject, true);			
		}
	}
}
