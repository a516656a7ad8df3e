/*
 * Runs the popup panels of a scene built with NGUI and the coin purchases made from them. Start
 * gathers every panel field into one list, and the other methods hide or show panels through that
 * list. Setting is_show_levelprompt with a prompt_no makes the next Update show the matching level
 * prompt. Each buy method compares the stored coin total in PlayerPrefs with a price. On success
 * it starts the progress save, takes the coins, records the item and reloads "mode1_new";
 * otherwise it shows the no-coin prompt over the backdrop panel.
 */
using UnityEngine;
using System.Collections.Generic;



public class showLevelPrompt : MonoBehaviour {

	public bool prompt_active;
	/// <summary>
	/// One-shot request flag: Update clears it on the frame it is seen, so each set shows the
	/// prompt once.
	/// </summary>
	public bool is_show_levelprompt;
	public int prompt_no;

	/// <summary>
	/// Built in Start from the fields below, so a panel left unassigned in the Inspector reaches
	/// the loops here as null.
	/// </summary>
	List<UIPanel> panels;
	public UIPanel prompt_level3;
	public UIPanel prompt_level5;
	public UIPanel prompt_level8;
	public UIPanel prompt_level10;
	public UIPanel prompt_level12;
	public UIPanel prompt_level17;
	public UIPanel prompt_level21;
	public UIPanel prompt_level27;
	public UIPanel prompt_level34;
	public UIPanel prompt_level42;
	/// <summary>
	/// Shown together with whichever prompt is opened, behind it.
	/// </summary>
	public UIPanel prompt_trans;
	public UIPanel prompt_nocoin;
	public UIPanel BuyCoins;
	public UIPanel prompt_exit;

	Store_Manager SM;
	// The progress save runs on the "Engine" object, which outlives the level load of a buy.
	LeaderboardScript_New LSN;

	// Use this for initialization
	void Start () {
		LSN = GameObject.Find("Engine").GetComponent<LeaderboardScript_New>();
		panels = new List<UIPanel> ();
		panels.Add(prompt_level3);
		panels.Add(prompt_level5);
		panels.Add(prompt_level8);	
		panels.Add(prompt_level10);
		panels.Add(prompt_level12);
		panels.Add(prompt_level17);
		panels.Add(prompt_level21);
		panels.Add(prompt_level27);
		panels.Add(prompt_level34);
		panels.Add(prompt_level42);
		panels.Add(prompt_trans);
		panels.Add(prompt_nocoin);
		panels.Add (BuyCoins);
		panels.Add (prompt_exit);
		// Only outside "mode1_new" are all panels hidden at start; in that scene they keep the
		// state they were saved with.
		if (Application.loadedLevelName != "mode1_new") {
			closeprompt ();
		}
	}
	
	// Update is called once per frame
	void Update () {

		// prompt_active becomes true even when no panel matches prompt_no.
		if (is_show_levelprompt) {
			is_show_levelprompt = false;
			prompt_active = true;
			foreach (UIPanel panel in panels) {
				// Matches on the GameObject's name, not the field name: prompt_no 8 needs a panel
				// object named "prompt_level8".
				if (panel.name == "prompt_level" + prompt_no) {
					GoToPanel (panel);
				}
			}
		}

		// Escape is only handled while the "home" scene is loaded, where it switches to
		// "main_home".
		if (Application.loadedLevelName == "home") {
			if (Input.GetKeyDown (KeyCode.Escape)) {

					Application.LoadLevel("main_home");
			}
		}
	}

	/// <summary>
	/// Hides every listed panel first, prompt_trans included, so only the target and the backdrop
	/// stay visible after the last two lines.
	/// </summary>
	void GoToPanel( UIPanel targetPanel ){
		foreach( UIPanel panel in panels ){
			NGUITools.SetActive(panel.gameObject, false);
		}
		NGUITools.SetActive(targetPanel.gameObject, true);
		NGUITools.SetActive(prompt_trans.gameObject, true);
	}


	/// <summary>
	/// Opens the coin shop on top of whatever is already showing; unlike GoToPanel it hides
	/// nothing.
	/// </summary>
	public void buy_CoinsInAppStore(){

		NGUITools.SetActive (BuyCoins.gameObject, true);
		BuyCoins.gameObject.SetActive(true); 
		// Labels InApp1 to InApp6 take GooglePrice entries 4 to 9 in order, so InApp1 shows entry
		// 4 and InApp6 shows entry 9.
		BuyCoins.transform.FindChild ("prompt/Page_1/InApp1/buy_btn/Label").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [4]; 
		BuyCoins.transform.FindChild ("prompt/Page_1/InApp2/buy_btn/Label").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [5]; 
		BuyCoins.transform.FindChild ("prompt/Page_1/InApp3/buy_btn/Label").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [6]; 
		BuyCoins.transform.FindChild ("prompt/Page_1/InApp4/buy_btn/Label").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [7];
		BuyCoins.transform.FindChild ("prompt/Page_1/InApp5/buy_btn/Label").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [8]; 
		BuyCoins.transform.FindChild ("prompt/Page_1/InApp6/buy_btn/Label").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [9];
		prompt_trans.gameObject.SetActive (true);
		NewSoundController.Static.Play_popUpin ();
	}

	/// <summary>
	/// Hides every panel in the list, including the backdrop and the coin shop.
	/// </summary>
	public void closeprompt(){

		if( Application.loadedLevelName == "mode1_new" ){
		}

		foreach( UIPanel panel in panels ){

			NGUITools.SetActive(panel.gameObject, false);
		}
	}

	/// <summary>
	/// Quits the application outright.
	/// </summary>
	void OnYesButtonClick(){

		Application.Quit ();
	}

	public void buy_corn(){

		// Example: with 1500 coins the check passes and 300 remain, with corn_quantity raised by
		// 9; with 1199 nothing is taken and the no-coin prompt opens.
		if (PlayerPrefs.GetInt ("Total_Cash") >= 1200) {
			LSN.StartCoroutine (LSN.MakeScreenshotAndSaveGameData ());
			NewSoundController.Static.Play_itemBuy ();
			PlayerPrefs.SetInt ("Total_Cash", (PlayerPrefs.GetInt ("Total_Cash") - 1200));
			PlayerPrefs.SetInt ("corn_quantity", PlayerPrefs.GetInt ("corn_quantity") + 9);
			PlayerPrefsX.SetBool("isCornBought", true);
			Application.LoadLevel ("mode1_new");
			closeprompt ();
		} 
		else
		{
			NewSoundController.Static.Play_popUpin ();
			NGUITools.SetActive (prompt_nocoin.gameObject, true);
			NGUITools.SetActive (prompt_trans.gameObject, true);
		}
	}

	/// <summary>
	/// Costs 100 coins and only sets a bought flag; no quantity is stored.
	/// </summary>
	public void buy_redSas(){
		if (PlayerPrefs.GetInt ("Total_Cash") >= 100) {
			LSN.StartCoroutine (LSN.MakeScreenshotAndSaveGameData ());
			NewSoundController.Static.Play_itemBuy ();
			PlayerPrefs.SetInt ("Total_Cash", (PlayerPrefs.GetInt ("Total_Cash") - 100));
			PlayerPrefsX.SetBool("is_redSas_bought",true);
			Application.LoadLevel ("mode1_new");
			closeprompt ();
		}
		else
		{
			NewSoundController.Static.Play_popUpin ();
			NGUITools.SetActive (prompt_nocoin.gameObject, true);
			NGUITools.SetActive (prompt_trans.gameObject, true);
		}
	}

	public void buy_greenSas(){
		if (PlayerPrefs.GetInt ("Total_Cash") >= 2000) {
			LSN.StartCoroutine (LSN.MakeScreenshotAndSaveGameData ());
			NewSoundController.Static.Play_itemBuy ();
			PlayerPrefs.SetInt ("Total_Cash", (PlayerPrefs.GetInt ("Total_Cash") - 2000));
			
			PlayerPrefsX.SetBool("is_greenSas_bought",true); 
			
			Application.LoadLevel ("mode1_new");
			closeprompt ();
		}
		else
		{
			NewSoundController.Static.Play_popUpin ();
			NGUITools.SetActive (prompt_nocoin.gameObject, true);
			NGUITools.SetActive (prompt_trans.gameObject, true);
		}
	}

	/// <summary>
	/// Costs 200 coins and sets LemonTeaMachine_quantity to 1, so buying again does not raise it.
	/// </summary>
	public void buy_lemonTeaDispenser(){

		if (PlayerPrefs.GetInt ("Total_Cash") >= 200 ) {
			LSN.StartCoroutine (LSN.MakeScreenshotAndSaveGameData ());
			NewSoundController.Static.Play_itemBuy ();
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - 200);
			PlayerPrefs.SetInt ("LemonTeaMachine_quantity", 1);
			Application.LoadLevel ("mode1_new");
			closeprompt ();
		}
		else
		{
			NewSoundController.Static.Play_popUpin ();
			NGUITools.SetActive (prompt_nocoin.gameObject, true);
			NGUITools.SetActive (prompt_trans.gameObject, true);
		}
	}

	/// <summary>
	/// Costs 700 coins and sets DrinkMachine_quantity to 1 instead of adding to it.
	/// </summary>
	public void buy_lemonTeaDispenser2(){
		
		if (PlayerPrefs.GetInt ("Total_Cash") >= 700 ) {
			LSN.StartCoroutine (LSN.MakeScreenshotAndSaveGameData ());
			PlayerPrefs.SetInt ("DrinkMachine_quantity", 1);
			NewSoundController.Static.Play_itemBuy ();
			PlayerPrefs.SetInt ("Total_Cash", PlayerPrefs.GetInt ("Total_Cash") - 700);
			Application.LoadLevel ("mode1_new");
			closeprompt ();
		}
		else
		{
			NewSoundController.Static.Play_popUpin ();
			NGUITools.SetActive (prompt_nocoin.gameObject, true);
			NGUITools.SetActive (prompt_trans.gameObject, true);
		}
	}

	
	/// <summary>
	/// Costs 250 coins and adds 9 cupcakes to the stored count.
	/// </summary>
	public void buy_cupcake(){
		
		if (PlayerPrefs.GetInt ("Total_Cash") >= 250) {
			LSN.StartCoroutine (LSN.MakeScreenshotAndSaveGameData ());
			NewSoundController.Static.Play_itemBuy ();
			PlayerPrefs.SetInt ("Total_Cash", (PlayerPrefs.GetInt ("Total_Cash") - 250));
			PlayerPrefs.SetInt ("cupcake_quantity", PlayerPrefs.GetInt ("cupcake_quantity") + 9);
			PlayerPrefsX.SetBool("isCupcakeBought", true);
			Application.LoadLevel ("mode1_new");
			closeprompt ();
		} 
		else
		{
			NewSoundController.Static.Play_popUpin ();
			NGUITools.SetActive (prompt_nocoin.gameObject, true);
			NGUITools.SetActive (prompt_trans.gameObject, true);
		}
	}

	/// <summary>
	/// Same price and amount as buy_cupcake, but writes gujia_quantity and isGujiaBought.
	/// </summary>
	public void buy_gujia(){
		
		if (PlayerPrefs.GetInt ("Total_Cash") >= 250) {
			LSN.StartCoroutine (LSN.MakeScreenshotAndSaveGameData ());
			NewSoundController.Static.Play_itemBuy ();
			PlayerPrefs.SetInt ("Total_Cash", (PlayerPrefs.GetInt ("Total_Cash") - 250));
			PlayerPrefs.SetInt ("gujia_quantity", PlayerPrefs.GetInt ("gujia_quantity") + 9);
			PlayerPrefsX.SetBool("isGujiaBought", true);
			Application.LoadLevel ("mode1_new");
			closeprompt ();
		} 
		else
		{
			NewSoundController.Static.Play_popUpin ();
			NGUITools.SetActive (prompt_nocoin.gameObject, true);
			NGUITools.SetActive (prompt_trans.gameObject, true);
		}
	}

	/// <summary>
	/// Plays the click sound and then loads the "store" scene.
	/// </summary>
	public void storeBtn(){

		NewSoundController.Static.Play_btnclick ();
		Application.LoadLevel ("store");
	}

	/// <summary>
	/// Costs 1500 coins and adds 9 to cake_quantity.
	/// </summary>
	public void buy_cake(){
		if (PlayerPrefs.GetInt ("Total_Cash") >= 1500) {
			LSN.StartCoroutine (LSN.MakeScreenshotAndSaveGameData ());
			NewSoundController.Static.Play_itemBuy ();
			PlayerPrefs.SetInt ("Total_Cash", (PlayerPrefs.GetInt ("Total_Cash") - 1500));
			PlayerPrefs.SetInt ("cake_quantity", PlayerPrefs.GetInt ("cake_quantity") + 9);
			PlayerPrefsX.SetBool("isCakeBought", true);
			Application.LoadLevel ("mode1_new");
			closeprompt ();
		} 
		else
		{
			NewSoundController.Static.Play_popUpin ();
			NGUITools.SetActive (prompt_nocoin.gameObject, true);
			NGUITools.SetActive (prompt_trans.gameObject, true);
		}
	}

	/// <summary>
	/// Costs 3000 coins and adds 9 to sandwich_quantity.
	/// </summary>
	public void buy_sandwich(){

		if (PlayerPrefs.GetInt ("Total_Cash") >= 3000) {
			LSN.StartCoroutine (LSN.MakeScreenshotAndSaveGameData ());
			NewSoundController.Static.Play_itemBuy ();
			PlayerPrefs.SetInt ("Total_Cash", (PlayerPrefs.GetInt ("Total_Cash") - 3000));
			PlayerPrefs.SetInt ("sandwich_quantity", PlayerPrefs.GetInt ("sandwich_quantity") + 9);
			PlayerPrefsX.SetBool("isSandwichBought", true);
			Application.LoadLevel ("mode1_new");
			closeprompt ();


		} 
		else
		{
			NewSoundController.Static.Play_popUpin ();
			NGUITools.SetActive (prompt_nocoin.gameObject, true);
			NGUITools.SetActive (prompt_trans.gameObject, true);
		}
	}

	/// <summary>
	/// Costs 350 coins and, like the other sauce purchases, only sets its bought flag.
	/// </summary>
	public void buy_yellowSas(){
		if (PlayerPrefs.GetInt ("Total_Cash") >= 350) {
			LSN.StartCoroutine (LSN.MakeScreenshotAndSaveGameData ());
			NewSoundController.Static.Play_itemBuy ();
			PlayerPrefs.SetInt ("Total_Cash", (PlayerPrefs.GetInt ("Total_Cash") - 350));
			PlayerPrefsX.SetBool("is_yellowSas_bought",true); 
			Application.LoadLevel ("mode1_new");
			closeprompt ();
		}
		else
		{
			NewSoundController.Static.Play_popUpin ();
			NGUITools.SetActive (prompt_nocoin.gameObject, true);
			NGUITools.SetActive (prompt_trans.gameObject, true);
		}
	}

	
}
