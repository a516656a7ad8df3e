/*
 * Runs the cupcake store screen. It shows coin and star totals and lets the player spend coins,
 * kept in PlayerPrefs under Total_Cash, on food tiers, refill packs, a saver and upgrade levels;
 * it also applies in-app pack purchases flagged by StoreManagerScript. Start finds the sorry
 * panel, the three tab panels and the tab buttons by name. It then builds the item rows with
 * initial_item, which ends in chkLock_conditions to lock rows by the number of unlocked levels,
 * and the upgrade rows with initial_upgrades, and only after that hides the shop and upgrade
 * panels. Every purchase method reads and writes PlayerPrefs directly and refreshes the coin
 * label, and every failed coin check opens the sorry panel. Update polls static flags on
 * StoreManagerScript each frame and credits cash and packs once per flag.
 */
using UnityEngine;

public class store_cupcake : MonoBehaviour {
	
	/// <summary>
	/// Found by name in Start and hidden there; purchase methods show it when the player lacks
	/// coins, and sry_cancelBtn or sryBuyBtn hide it again.
	/// </summary>
	private GameObject sry_panel;
	/// <summary>
	/// The three tab panels, found by name in Start while still active; itemBuy_btn,
	/// itemUpgrade_btn and sryBuyBtn each leave exactly one of them active.
	/// </summary>
	private GameObject Panel_itemBuy;
	private GameObject Panel_itemUpgrade;
	private GameObject Panel_shop;
	
	/// <summary>
	/// UILabel holders: the star sum written in Start, and the Total_Cash balance, which every
	/// purchase rewrites after changing it.
	/// </summary>
	public GameObject total_stars;
	public GameObject total_coins;
	
	/// <summary>
	/// Parent of the combo prompts: its children 0 to 4 are the prompts opened by combo1_btn to
	/// combo5_btn, and children combo1 to combo4 hold buy buttons labelled with the first four
	/// store prices.
	/// </summary>
	public GameObject comboPack_prompts;
	
	/// <summary>
	/// Pressed and unpressed sprites for the three tab buttons; each tab method sets its own button
	/// pressed and the other two unpressed.
	/// </summary>
	public Sprite foodPressed;
	public Sprite foodUnpressed;
	public Sprite upgradePressed;
	public Sprite upgradeUnpressed;
	public Sprite shopPressed;
	public Sprite shopUnpressed;
	
	/// <summary>
	/// Tab buttons found by name in Start, so the tab methods need Start to have run first.
	/// </summary>
	private GameObject foodBuy_btn;
	private GameObject foodUpdate_btn;
	private GameObject shop_btn;
	
	/// <summary>
	/// Lock overlays for the food rows, index-matched to lock_food_number; each overlay's parent is
	/// the row and holds its buy_btn. Entries 8, 12 and 16 also anchor the sweet ball, cookie and
	/// colour candy price labels at the parent's child 1, child 0, child 0.
	/// </summary>
	public GameObject[] all_lock;
	
	/// <summary>
	/// Number of levels marked unlocked, recounted from zero by each chkLock_conditions call.
	/// </summary>
	int countTotalunlock = 0;
	
	
	/// <summary>
	/// Unlock thresholds: food row i becomes usable once at least lock_food_number[i] levels are
	/// unlocked. For example, with 10 unlocked levels only 3, 5, 7 and 9 are met, so rows 0 to 3
	/// open.
	/// </summary>
	int[] lock_food_number = new int[]{3, 5, 7, 9, 11, 13, 15, 17,19,21,23,25,27,29,31,33,35,37,39};
	/// <summary>
	/// Latches set to 1 when a row's threshold is met; nothing resets them, so an opened row stays
	/// open for the life of this component.
	/// </summary>
	int[] lock_food_chk = new int[19];
	
	/// <summary>
	/// The same scheme for the seven upgrade rows in allUpdate_lock, with its own thresholds and
	/// latches.
	/// </summary>
	int[] lock_Update_number = new int[]{3, 5, 9, 11, 19, 27,35};
	int[] lock_Update_chk = new int[7];
	
	public GameObject[] allUpdate_lock;
	
	

	/// <summary>
	/// Four pack buttons whose child Label gets StoreManagerScript.GooglePrice entries 0 to 3 in
	/// Start.
	/// </summary>
	public GameObject[] packs;
	
	
	
	/// <summary>
	/// Writes the first-time or repeat price into the three refill rows before Start builds the
	/// screen. Only the presence of each IsBought key matters, because the buy methods store 0 in
	/// it; for example, sweet balls show 1200 until IsBoughtSweetBalls exists and 110 after. The
	/// same price pairs are repeated in the buy methods, so a change must be made in both places.
	/// </summary>
	void Awake () 
	{
		
		int totalCost = 0;
		
		if (PlayerPrefs.HasKey("IsBoughtColorCandy"))
		{
			totalCost = 160;
		}
		else
		{
			totalCost = 2500;
		}
		
		// The label is reached by a fixed child path from the lock's parent, so reordering that
		// row's children breaks this lookup.
		all_lock[16].transform.parent.gameObject.transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).GetComponent<UILabel>().text = totalCost.ToString();

		if (PlayerPrefs.HasKey("IsBoughtSweetBalls"))
		{
			totalCost = 110;
		}
		else
		{
			totalCost = 1200;
		}

		all_lock[8].transform.parent.gameObject.transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).GetComponent<UILabel>().text = totalCost.ToString();
		
		if (PlayerPrefs.HasKey("IsBoughtCookie"))
		{
			totalCost = 140;
		}
		else
		{
			totalCost = 1500;
		}

		all_lock[12].transform.parent.gameObject.transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).GetComponent<UILabel>().text = totalCost.ToString();		
				

	}
	
	void Start () 
	{
		// GameObject.Find only returns active objects, so every Find here and in initial_item and
		// initial_upgrades must run before any panel is deactivated.
		sry_panel = GameObject.Find ("sry_panel");
		sry_panel.SetActive(false);
		
		Panel_itemBuy = GameObject.Find ("Panel_itemBuy");
		Panel_itemUpgrade = GameObject.Find ("Panel_itemUpgrade");
		Panel_shop = GameObject.Find ("Panel_shop");
		
		// Rows are built while all three panels are still active; the shop and upgrade panels are
		// hidden only afterwards, which leaves the item tab showing.
		initial_item();
		initial_upgrades();
		
		Panel_shop.SetActive(false);
		Panel_itemUpgrade.SetActive(false);

		total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
		
		// Loads the saved per-level stars into the static array on levelstardata_cupcake; the sum
		// below reads 60 entries, so the array must have at least that many.
		levelstardata_cupcake.Level_star_arrayCupcake = PlayerPrefsX.GetIntArray ("Level_star_arrayCupcake");
		int totalStar=0;
		for (int i=0; i<60; i++)
		{
			totalStar = totalStar + levelstardata_cupcake.Level_star_arrayCupcake [i];
		}
		total_stars.GetComponent<UILabel>().text = totalStar.ToString();
		
		foodBuy_btn = GameObject.Find ("foodBuy_btn");
		foodUpdate_btn = GameObject.Find ("foodUpdate_btn");
		shop_btn = GameObject.Find ("shop_btn");

		// The first four store prices label both the pack buttons and the matching combo prompt
		// buy buttons; sryBuyBtn uses entries 4 to 9.
		packs[0].transform.FindChild("Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[0];
		packs[1].transform.FindChild("Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[1];
		packs[2].transform.FindChild("Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[2];
		packs[3].transform.FindChild("Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[3];

		comboPack_prompts.transform.FindChild("combo1/prompt/buyBtn/Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[0];
		comboPack_prompts.transform.FindChild("combo2/prompt/buyBtn/Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[1];
		comboPack_prompts.transform.FindChild("combo3/prompt/buyBtn/Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[2];
		comboPack_prompts.transform.FindChild("combo4/prompt/buyBtn/Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[3];
		
    }
	
	/// <summary>
	/// Counts unlocked levels among the first 60 entries, where a value of 1 means unlocked, and
	/// latches each threshold that count meets. Then, for each food and upgrade row, it hides the
	/// lock overlay if the row is open, or hides its buy button if not.
	/// </summary>
	void chkLock_conditions()
	{
		levelstardata_cupcake.Level_no_arrayCupcake = PlayerPrefsX.GetIntArray ("Level_no_arrayCupcake");
		
		countTotalunlock = 0;
		for (int i=0; i<60; i++)
		{

			if(levelstardata_cupcake.Level_no_arrayCupcake[i] == 1)
			{
				countTotalunlock = countTotalunlock + 1;
			}
		}


		for (int i=0; i<19; i++)
		{
			// A met threshold only ever sets the latch; a lower count on a later call does not
			// clear it.
			if(countTotalunlock >= lock_food_number[i])
			{
				lock_food_chk[i] = 1;
			}

			if(lock_food_chk[i] == 1)
			{
				all_lock[i].SetActive(false);
			}
			else
			{
				// Locked rows keep their overlay and lose the buy button, so they cannot be
				// bought.
				all_lock[i].transform.parent.FindChild("buy_btn").gameObject.SetActive(false);
			}

		}

		for (int j=0; j<7; j++)
		{
			if(countTotalunlock >= lock_Update_number[j])
			{
				lock_Update_chk[j] = 1;
			}
			
			if(lock_Update_chk[j] == 1)
			{
				allUpdate_lock[j].SetActive(false);
			}
			else
			{
				allUpdate_lock[j].transform.parent.FindChild("buy_btn").gameObject.SetActive(false);
			}
		}

	}
	
	/// <summary>
	/// Polls StoreManagerScript each frame. The flag is cleared before handling so each signal is
	/// processed once, and ActualCash is zeroed after being added to Total_Cash so the same credit
	/// is not added again on a later signal. Pack flags are only examined on a frame where
	/// isOnceUpdateValue is set.
	/// </summary>
	void Update ()
	{
		if(StoreManagerScript.isOnceUpdateValue)
		{
			StoreManagerScript.isOnceUpdateValue = false;
			PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("ActualCash") + PlayerPrefs.GetInt("Total_Cash"));
			total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
			PlayerPrefs.SetInt("ActualCash", 0);

			// Each pack flag is cleared before its grant is applied. Pack 4 grants the same as
			// packs 1, 2 and 3 together.
			if(StoreManagerScript.isPack1Bought_cupcake)
			{

				StoreManagerScript.isPack1Bought_cupcake = false;
				on_INAPP_Pack1();
			}
			if(StoreManagerScript.isPack2Bought_cupcake)
			{
				
				StoreManagerScript.isPack2Bought_cupcake = false;
				on_INAPP_Pack2();
			}

			if(StoreManagerScript.isPack3Bought_cupcake)
			{
				
				StoreManagerScript.isPack3Bought_cupcake = false;
				// Pack 3 only stores unlimitedPudding; the refill rows show it the next time
				// initial_item runs.
				PlayerPrefsX.SetBool("unlimitedPudding", true);
			}

			if(StoreManagerScript.isPack4Bought_cupcake)
			{
				
				StoreManagerScript.isPack4Bought_cupcake = false;
				on_INAPP_Pack1();
				on_INAPP_Pack2();
				PlayerPrefsX.SetBool("unlimitedPudding", true);
			}


			if (StoreManagerScript.isPack5Bought)
			{
				StoreManagerScript.isPack5Bought = false;

				// The purchase time is written only once, as DateTime.ToBinary text, so a second
				// pack 5 purchase keeps the first time.
				if(!PlayerPrefs.HasKey("Pack4BuyingTime"))
				{
					PlayerPrefs.SetString("Pack4BuyingTime", System.DateTime.Now.ToBinary().ToString());
					PlayerPrefsX.SetBool("isPack4Bought", true);
				}

			}


		}

	}
	
	/// <summary>
	/// Maxes every food tier counter, the saver and PuddingBuyCount at 3 and adds 10 to each refill
	/// count. It then rebuilds the item rows so the bought states and quantities show at once.
	/// </summary>
	void on_INAPP_Pack1()
	{
		PlayerPrefs.SetInt("baseBuyCount", 3);
		PlayerPrefs.SetInt("baseFillBuyCount", 3);
		PlayerPrefs.SetInt("creamBuyCount", 3);
		PlayerPrefs.SetInt("icingBuyCount", 3);
		PlayerPrefs.SetInt("fruitBuyCount", 3);
		PlayerPrefs.SetInt("toppingsBuyCount", 3);
		PlayerPrefs.SetInt("PuddingBuyCount", 3);	
		PlayerPrefs.SetInt ("savinPotCount", 3);
		PlayerPrefs.SetInt("sweetBallCount_cupcake", (PlayerPrefs.GetInt("sweetBallCount_cupcake")+10));
		PlayerPrefs.SetInt("cookieCount_cupcake", (PlayerPrefs.GetInt("cookieCount_cupcake")+10));
		PlayerPrefs.SetInt("colorcandyCount_cupcake", (PlayerPrefs.GetInt("colorcandyCount_cupcake")+10));
		// initial_item finds its rows by name, so the item panel is shown while it runs.
		bool shown = Panel_itemBuy.activeSelf;
		Panel_itemBuy.SetActive(true);
		initial_item();
		Panel_itemBuy.SetActive(shown);
	}
	
	/// <summary>
	/// Sets every upgrade level key to 3, the highest level upgrade_initial_method handles, then
	/// rebuilds the upgrade rows so they show full bars and the bought marker.
	/// </summary>
	void on_INAPP_Pack2()
	{
		PlayerPrefs.SetInt("base_upgradeNo", 3);
		PlayerPrefs.SetInt("baseFill_upgradeNo", 3);
		PlayerPrefs.SetInt("cream_upgradeNo", 3);
		PlayerPrefs.SetInt("icing_upgradeNo", 3);
		PlayerPrefs.SetInt("fruits1_upgradeNo", 3);
		PlayerPrefs.SetInt("fruits2_upgradeNo", 3);
		PlayerPrefs.SetInt("fruits3_upgradeNo", 3);
		PlayerPrefs.SetInt("topping1_upgradeNo", 3);
		PlayerPrefs.SetInt("topping2_upgradeNo", 3);
		PlayerPrefs.SetInt("topping3_upgradeNo", 3);
		PlayerPrefs.SetInt("Pudding1_upgradeNo", 3);
		PlayerPrefs.SetInt("Pudding2_upgradeNo", 3);
		PlayerPrefs.SetInt("Pudding3_upgradeNo", 3);
		// initial_upgrades finds its rows by name, so the upgrade panel is shown while it runs.
		bool shown = Panel_itemUpgrade.activeSelf;
		Panel_itemUpgrade.SetActive(true);
		initial_upgrades();
		Panel_itemUpgrade.SetActive(shown);
	}
	
	/// <summary>
	/// Item tab: shows the item panel, hides the other two and marks only the item button pressed.
	/// </summary>
	void itemBuy_btn()
	{
		foodBuy_btn.GetComponent<UI2DSprite>().sprite2D = foodPressed;
		foodUpdate_btn.GetComponent<UI2DSprite>().sprite2D = upgradeUnpressed;
		shop_btn.GetComponent<UI2DSprite>().sprite2D = shopUnpressed;
		
		Panel_itemBuy.SetActive(true);
		Panel_itemUpgrade.SetActive(false);
		Panel_shop.SetActive(false);
		
	}
	
	/// <summary>
	/// Upgrade tab: the same swap, leaving only the upgrade panel and its button active and
	/// pressed.
	/// </summary>
	void itemUpgrade_btn()
	{
		foodBuy_btn.GetComponent<UI2DSprite>().sprite2D = foodUnpressed;
		foodUpdate_btn.GetComponent<UI2DSprite>().sprite2D = upgradePressed;
		shop_btn.GetComponent<UI2DSprite>().sprite2D = shopUnpressed;
		
		Panel_itemBuy.SetActive(false);
		Panel_itemUpgrade.SetActive(true);
		Panel_shop.SetActive(false);
		
	}
	
	/// <summary>
	/// Closes the sorry panel and all five combo prompts; comboPack_prompts needs at least five
	/// children.
	/// </summary>
	void sry_cancelBtn()
	{
		sry_panel.SetActive(false);	
		comboPack_prompts.transform.GetChild(0).gameObject.SetActive(false);
		comboPack_prompts.transform.GetChild(1).gameObject.SetActive(false);
		comboPack_prompts.transform.GetChild(2).gameObject.SetActive(false);
		comboPack_prompts.transform.GetChild(3).gameObject.SetActive(false);
		comboPack_prompts.transform.GetChild(4).gameObject.SetActive(false);
	}


	//combo pack prompt buy button 
	
	void combo1_btn()
	{
		// Each comboN_btn opens prompt N-1 under comboPack_prompts; sry_cancelBtn closes them all.
		comboPack_prompts.transform.GetChild(0).gameObject.SetActive(true);
	}

	void combo2_btn()
	{
		comboPack_prompts.transform.GetChild(1).gameObject.SetActive(true);
	}

	void combo3_btn()
	{
		comboPack_prompts.transform.GetChild(2).gameObject.SetActive(true);
	}

	void combo4_btn()
	{
		comboPack_prompts.transform.GetChild(3).gameObject.SetActive(true);
	}

	void combo5_btn()
	{
		comboPack_prompts.transform.GetChild(4).gameObject.SetActive(true);
	}

	
	/// <summary>
	/// Switches from the sorry panel to the shop tab and labels its six in-app buttons, InApp1 to
	/// InApp6 in order, with store prices 4 to 9.
	/// </summary>
	void sryBuyBtn()
	{
		
		foodBuy_btn.GetComponent<UI2DSprite>().sprite2D = foodUnpressed;
		foodUpdate_btn.GetComponent<UI2DSprite>().sprite2D = upgradeUnpressed;
		shop_btn.GetComponent<UI2DSprite>().sprite2D = shopPressed;
		
		sry_panel.SetActive(false);
		Panel_itemBuy.SetActive(false);
		Panel_itemUpgrade.SetActive(false);
		Panel_shop.SetActive(true);

		
		
		
		Panel_shop.transform.FindChild("Scroll View/UIGrid/InApp1/buy_btn/Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[4];
		Panel_shop.transform.FindChild("Scroll View/UIGrid/InApp2/buy_btn/Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[5];
		Panel_shop.transform.FindChild("Scroll View/UIGrid/InApp3/buy_btn/Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[6];
		Panel_shop.transform.FindChild("Scroll View/UIGrid/InApp4/buy_btn/Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[7];
		Panel_shop.transform.FindChild("Scroll View/UIGrid/InApp5/buy_btn/Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[8];
		Panel_shop.transform.FindChild("Scroll View/UIGrid/InApp6/buy_btn/Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[9];		
	}
	/// <summary>
	/// Each buy_ method finds its row by name and passes the tier price and the counter key for
	/// that ingredient. The row name must end in the tier digit, which food_buy_method checks.
	/// </summary>
	void buy_b2()
	{
		
		GameObject selectedPanel= GameObject.Find("Itemb2");
		food_buy_method(selectedPanel, 1500, "baseBuyCount");
		
	}
	
	void buy_b3()
	{
		
		GameObject selectedPanel= GameObject.Find("Itemb3");
		food_buy_method(selectedPanel, 3500, "baseBuyCount");
	}
	
	void buy_bf2()
	{
		
		GameObject selectedPanel= GameObject.Find("Itembf2");
		food_buy_method(selectedPanel, 1500, "baseFillBuyCount");
	}
	
	void buy_bf3()
	{
		
		GameObject selectedPanel= GameObject.Find("Itembf3");
		food_buy_method(selectedPanel, 3500, "baseFillBuyCount");
	}
	
	void buy_c1()
	{
		
		GameObject selectedPanel= GameObject.Find("Itemc1");
		food_buy_method(selectedPanel, 900, "creamBuyCount");
	}
	
	void buy_c2()
	{
		
		GameObject selectedPanel= GameObject.Find("Itemc2");
		food_buy_method(selectedPanel, 1500, "creamBuyCount");
	}
	void buy_c3()
	{
		
		GameObject selectedPanel= GameObject.Find("Itemc3");
		food_buy_method(selectedPanel, 3500, "creamBuyCount");
	}
	
	void buy_i1()
	{
		
		GameObject selectedPanel= GameObject.Find("ItemI1");
		food_buy_method(selectedPanel, 900, "icingBuyCount");
	}
	
	void buy_i2()
	{
		
		GameObject selectedPanel= GameObject.Find("ItemI2");
		food_buy_method(selectedPanel, 2000, "icingBuyCount");
	}
	void buy_i3()
	{
		
		GameObject selectedPanel= GameObject.Find("ItemI3");
		food_buy_method(selectedPanel, 4000, "icingBuyCount");
	}
	
	void buy_t1()
	{
		GameObject selectedPanel= GameObject.Find("Itemt1");
		food_buy_method(selectedPanel, 1200, "toppingsBuyCount");
	}
	
	void buy_t2()
	{
		
		GameObject selectedPanel= GameObject.Find("Itemt2");
		food_buy_method(selectedPanel, 2500, "toppingsBuyCount");
	}
	void buy_t3()
	{
		
		GameObject selectedPanel= GameObject.Find("Itemt3");
		food_buy_method(selectedPanel, 5000, "toppingsBuyCount");
	}
	
	void buy_f1()
	{
		
		GameObject selectedPanel= GameObject.Find("Itemf1");
		food_buy_method(selectedPanel, 1200, "fruitBuyCount");
	}
	
	void buy_f2()
	{
		
		GameObject selectedPanel= GameObject.Find("Itemf2");
		food_buy_method(selectedPanel, 2500, "fruitBuyCount");
	}
	void buy_f3()
	{
		
		GameObject selectedPanel= GameObject.Find("Itemf3");
		food_buy_method(selectedPanel, 5000, "fruitBuyCount");
	}
	
	/// <summary>
	/// The counter under prefabKey records how many tiers of that ingredient are owned, not which
	/// ones. initial_item marks tiers 1 through the count as bought when the screen is rebuilt, so
	/// only the next tier (the digit ending the row's name) can be bought. If the player lacks the
	/// coins, nothing is deducted and the sorry panel opens.
	/// </summary>
	void food_buy_method(GameObject selectedPanel, int amount, string prefabKey )
	{
		// Example: for Itemc3 the last character gives 3, so the purchase only proceeds when
		// creamBuyCount is 2. Any other count returns with no charge and no sorry panel.
		if(selectedPanel.name[selectedPanel.name.Length-1] - '0' != PlayerPrefs.GetInt(prefabKey)+1)
			return;
		
		if(PlayerPrefs.GetInt("Total_Cash")>=amount)
		{
			// Coins are taken before the tier counter rises, and the row switches to its bought
			// marker at once instead of waiting for initial_item.
			PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash")-amount));
			total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
			PlayerPrefs.SetInt(prefabKey, (PlayerPrefs.GetInt(prefabKey)+1));			
			selectedPanel.transform.FindChild("buy_btn").gameObject.SetActive(false);
			selectedPanel.transform.FindChild("bought").gameObject.SetActive(true);
		}
		else
		{
			sry_panel.SetActive(true);
		}
		
		
		
	}
	
	/// <summary>
	/// Saver pots are capped at 3, and at the cap the method does nothing. Each purchase costs 1700
	/// and raises the count by one; on reaching 3 it swaps the buy button for the bought marker.
	/// Example: 2 pots and 2000 coins leaves 300 coins, 3 pots and the row marked bought.
	/// </summary>
	void buy_saver()
	{
		
		GameObject selectedPanel= GameObject.Find("ItemSave");

		int amount=1700;
		
		if(PlayerPrefs.GetInt("savinPotCount") < 3)
		{
			if(PlayerPrefs.GetInt("Total_Cash")>=amount)
			{
				PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash")-amount));
				total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();	
				PlayerPrefs.SetInt("savinPotCount", (PlayerPrefs.GetInt("savinPotCount")+1));
				selectedPanel.transform.FindChild("quantity").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("savinPotCount").ToString();

				if( PlayerPrefs.GetInt("savinPotCount") == 3)
				{
					selectedPanel.transform.FindChild("buy_btn").gameObject.SetActive(false);
					selectedPanel.transform.FindChild("bought").gameObject.SetActive(true);
				}

			}
			else
			{
				sry_panel.SetActive(true);
			}
		}
		
	}
	
	
	
	
	/// <summary>
	/// The price is 1200 until IsBoughtSweetBalls exists and 110 after, and the row's price label
	/// is rewritten on every click, even when the purchase then fails. A purchase adds 10 sweet
	/// balls, creates the key and raises PuddingBuyCount to at least 1.
	/// </summary>
	void buy_sweetBalls()
	{
		
		GameObject selectedPanel= GameObject.Find("ItemR1");
		
		int amount=110;

		if (PlayerPrefs.HasKey("IsBoughtSweetBalls"))
		{
			amount = 110;
		}
		else
		{
			amount = 1200;
		}
		
		all_lock[8].transform.parent.gameObject.transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).GetComponent<UILabel>().text = amount.ToString();
		
		if(PlayerPrefs.GetInt("Total_Cash")>=amount)
		{
			PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash")-amount));
			total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();	
			PlayerPrefs.SetInt("sweetBallCount_cupcake", (PlayerPrefs.GetInt("sweetBallCount_cupcake")+10));		
			PlayerPrefs.SetInt("IsBoughtSweetBalls", 0);
			
			// Only raises, never lowers: buy_cookie and buy_colorCandy raise it to 2 and 3, so
			// after buying cookies first the count stays 2 when sweet balls are bought later.
			if(PlayerPrefs.GetInt("PuddingBuyCount")<1)
			{
				PlayerPrefs.SetInt("PuddingBuyCount", 1);
			}
			
			
			selectedPanel.transform.FindChild("quantity").gameObject.GetComponent<UILabel>().text = (PlayerPrefs.GetInt("sweetBallCount_cupcake")).ToString();
			
		}
		else
		{
			sry_panel.SetActive(true);
		}
		
	}
	
	/// <summary>
	/// Same flow as buy_sweetBalls with a first price of 1500 and a repeat price of 140, row
	/// ItemR2, cookieCount_cupcake and a floor of 2 on PuddingBuyCount.
	/// </summary>
	void buy_cookie()
	{
		
		GameObject selectedPanel= GameObject.Find("ItemR2");

		int amount=140;

		if (PlayerPrefs.HasKey("IsBoughtCookie"))
		{
			amount = 140;
		}
		else
		{
			amount = 1500;
		}
		
		all_lock[12].transform.parent.gameObject.transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).GetComponent<UILabel>().text = amount.ToString();
		
		if(PlayerPrefs.GetInt("Total_Cash")>=amount)
		{
			PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash")-amount));
			total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();	
			PlayerPrefs.SetInt("cookieCount_cupcake", (PlayerPrefs.GetInt("cookieCount_cupcake")+10));	
			PlayerPrefs.SetInt("IsBoughtCookie", 0);
			
			if(PlayerPrefs.GetInt("PuddingBuyCount")<2)
			{
				PlayerPrefs.SetInt("PuddingBuyCount", 2);
			}
			
			
			selectedPanel.transform.FindChild("quantity").gameObject.GetComponent<UILabel>().text = (PlayerPrefs.GetInt("cookieCount_cupcake")).ToString();
			
		}
		else
		{
			sry_panel.SetActive(true);
		}
		
	}
	
	
	
	/// <summary>
	/// Same flow with a first price of 2500 and a repeat price of 160, row ItemR3,
	/// colorcandyCount_cupcake and a floor of 3 on PuddingBuyCount.
	/// </summary>
	void buy_colorCandy()
	{
		
		GameObject selectedPanel= GameObject.Find("ItemR3");

		int amount=160;

		if (PlayerPrefs.HasKey("IsBoughtColorCandy"))
		{
			amount = 160;
		}
		else
		{
			amount = 2500;
		}
		
		all_lock[16].transform.parent.gameObject.transform.GetChild(1).transform.GetChild(0).transform.GetChild(0).GetComponent<UILabel>().text = amount.ToString();
		if(PlayerPrefs.GetInt("Total_Cash")>=amount)
		{
			PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash")-amount));
			total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();	
			PlayerPrefs.SetInt("colorcandyCount_cupcake", (PlayerPrefs.GetInt("colorcandyCount_cupcake")+10));		
			PlayerPrefs.SetInt("IsBoughtColorCandy", 0);
			
			if(PlayerPrefs.GetInt("PuddingBuyCount")<3)
			{
				PlayerPrefs.SetInt("PuddingBuyCount", 3);
			}
			
			
			selectedPanel.transform.FindChild("quantity").gameObject.GetComponent<UILabel>().text =  (PlayerPrefs.GetInt("colorcandyCount_cupcake")).ToString();
			
		}
		else
		{
			sry_panel.SetActive(true);
		}
		
	}
	
	/// <summary>
	/// Rebuilds every item row from PlayerPrefs and needs Panel_itemBuy active, since all rows are
	/// found with GameObject.Find. Tier row N shows bought when its counter is at least N and shows
	/// the buy button otherwise; for example, creamBuyCount 2 marks c1 and c2 bought and leaves c3
	/// buyable. The base and base fill rows start at tier 2.
	/// </summary>
	void initial_item()
	{
		
		GameObject b2= GameObject.Find("Itemb2");
		GameObject b3= GameObject.Find("Itemb3");
		
		GameObject bf2= GameObject.Find("Itembf2");
		GameObject bf3= GameObject.Find("Itembf3");
		
		GameObject c1= GameObject.Find("Itemc1");
		GameObject c2= GameObject.Find("Itemc2");
		GameObject c3= GameObject.Find("Itemc3");
		
		GameObject i1= GameObject.Find("ItemI1");
		GameObject i2= GameObject.Find("ItemI2");
		GameObject i3= GameObject.Find("ItemI3");
		
		GameObject t1= GameObject.Find("Itemt1");
		GameObject t2= GameObject.Find("Itemt2");
		GameObject t3= GameObject.Find("Itemt3");
		
		GameObject f1= GameObject.Find("Itemf1");
		GameObject f2= GameObject.Find("Itemf2");
		GameObject f3= GameObject.Find("Itemf3");
		
		GameObject r1= GameObject.Find("ItemR1");
		GameObject r2= GameObject.Find("ItemR2");
		GameObject r3= GameObject.Find("ItemR3");
		
		GameObject s= GameObject.Find("ItemSave");
		
		s.transform.FindChild("quantity").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("savinPotCount").ToString();


		// The saver row switches to bought only at exactly 3 pots, matching the cap in buy_saver.
		if(PlayerPrefs.GetInt("savinPotCount") == 3)
		{
			s.transform.FindChild("buy_btn").gameObject.SetActive(false);
			s.transform.FindChild("bought").gameObject.SetActive(true);
		}
		
		r1.transform.FindChild("quantity").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("sweetBallCount_cupcake").ToString();
		r2.transform.FindChild("quantity").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("cookieCount_cupcake").ToString();
		r3.transform.FindChild("quantity").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("colorcandyCount_cupcake").ToString();

		// With unlimitedPudding set, the three refill rows hide their buy buttons and counts and
		// show the infinity marker instead.
		if(PlayerPrefsX.GetBool("unlimitedPudding"))
		{
			r1.transform.FindChild("buy_btn").gameObject.SetActive(false);
			r2.transform.FindChild("buy_btn").gameObject.SetActive(false);
			r3.transform.FindChild("buy_btn").gameObject.SetActive(false);
			
			
			r1.transform.FindChild("quantity").gameObject.SetActive(false);
			r2.transform.FindChild("quantity").gameObject.SetActive(false);
			r3.transform.FindChild("quantity").gameObject.SetActive(false);
			
			
			r1.transform.FindChild("infinity").gameObject.SetActive(true);
			r2.transform.FindChild("infinity").gameObject.SetActive(true);
			r3.transform.FindChild("infinity").gameObject.SetActive(true);
			
		}
		
		if(PlayerPrefs.GetInt("baseBuyCount")<2)
		{
			b2.transform.FindChild("buy_btn").gameObject.SetActive(true);
			b2.transform.FindChild("bought").gameObject.SetActive(false);
		}
		else
		{
			b2.transform.FindChild("buy_btn").gameObject.SetActive(false);
			b2.transform.FindChild("bought").gameObject.SetActive(true);
		}
		
		
		if(PlayerPrefs.GetInt("baseBuyCount")<3)
		{
			b3.transform.FindChild("buy_btn").gameObject.SetActive(true);
			b3.transform.FindChild("bought").gameObject.SetActive(false);
		}
		else
		{
			b3.transform.FindChild("buy_btn").gameObject.SetActive(false);
			b3.transform.FindChild("bought").gameObject.SetActive(true);
		}
		
		
		
		if(PlayerPrefs.GetInt("baseFillBuyCount")<2)
		{
			bf2.transform.FindChild("buy_btn").gameObject.SetActive(true);
			bf2.transform.FindChild("bought").gameObject.SetActive(false);
		}
		else
		{
			bf2.transform.FindChild("buy_btn").gameObject.SetActive(false);
			bf2.transform.FindChild("bought").gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("baseFillBuyCount")<3)
		{
			bf3.transform.FindChild("buy_btn").gameObject.SetActive(true);
			bf3.transform.FindChild("bought").gameObject.SetActive(false);
		}
		else
		{
			bf3.transform.FindChild("buy_btn").gameObject.SetActive(false);
			bf3.transform.FindChild("bought").gameObject.SetActive(true);
		}
		
		
		
		if(PlayerPrefs.GetInt("creamBuyCount")<1)
		{
			c1.transform.FindChild("buy_btn").gameObject.SetActive(true);
			c1.transform.FindChild("bought").gameObject.SetActive(false);
		}
		else
		{
			c1.transform.FindChild("buy_btn").gameObject.SetActive(false);
			c1.transform.FindChild("bought").gameObject.SetActive(true);
		}
		
		
		if(PlayerPrefs.GetInt("creamBuyCount")<2)
		{
			c2.transform.FindChild("buy_btn").gameObject.SetActive(true);
			c2.transform.FindChild("bought").gameObject.SetActive(false);
		}
		else
		{
			c2.transform.FindChild("buy_btn").gameObject.SetActive(false);
			c2.transform.FindChild("bought").gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("creamBuyCount")<3)
		{
			c3.transform.FindChild("buy_btn").gameObject.SetActive(true);
			c3.transform.FindChild("bought").gameObject.SetActive(false);
		}
		else
		{
			c3.transform.FindChild("buy_btn").gameObject.SetActive(false);
			c3.transform.FindChild("bought").gameObject.SetActive(true);
		}
		
		
		
		if(PlayerPrefs.GetInt("icingBuyCount")<1)
		{
			i1.transform.FindChild("buy_btn").gameObject.SetActive(true);
			i1.transform.FindChild("bought").gameObject.SetActive(false);
			
		}
		else
		{
			i1.transform.FindChild("buy_btn").gameObject.SetActive(false);
			i1.transform.FindChild("bought").gameObject.SetActive(true);
		}
		
		
		if(PlayerPrefs.GetInt("icingBuyCount")<2)
		{
			i2.transform.FindChild("buy_btn").gameObject.SetActive(true);
			i2.transform.FindChild("bought").gameObject.SetActive(false);
		}
		else
		{
			i2.transform.FindChild("buy_btn").gameObject.SetActive(false);
			i2.transform.FindChild("bought").gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("icingBuyCount")<3)
		{
			i3.transform.FindChild("buy_btn").gameObject.SetActive(true);
			i3.transform.FindChild("bought").gameObject.SetActive(false);
		}
		else
		{
			i3.transform.FindChild("buy_btn").gameObject.SetActive(false);
			i3.transform.FindChild("bought").gameObject.SetActive(true);
		}
		
		
		
		
		
		if(PlayerPrefs.GetInt("fruitBuyCount")<1)
		{
			f1.transform.FindChild("buy_btn").gameObject.SetActive(true);
			f1.transform.FindChild("bought").gameObject.SetActive(false);
		}
		else
		{
			f1.transform.FindChild("buy_btn").gameObject.SetActive(false);
			f1.transform.FindChild("bought").gameObject.SetActive(true);
		}
		
		
		
		if(PlayerPrefs.GetInt("fruitBuyCount")<2)
		{
			f2.transform.FindChild("buy_btn").gameObject.SetActive(true);
			f2.transform.FindChild("bought").gameObject.SetActive(false);
		}
		else
		{
			f2.transform.FindChild("buy_btn").gameObject.SetActive(false);
			f2.transform.FindChild("bought").gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("fruitBuyCount")<3)
		{
			f3.transform.FindChild("buy_btn").gameObject.SetActive(true);
			f3.transform.FindChild("bought").gameObject.SetActive(false);
		}
		else
		{
			f3.transform.FindChild("buy_btn").gameObject.SetActive(false);
			f3.transform.FindChild("bought").gameObject.SetActive(true);
		}
		
		
		
		if(PlayerPrefs.GetInt("toppingsBuyCount")<1)
		{
			t1.transform.FindChild("buy_btn").gameObject.SetActive(true);
			t1.transform.FindChild("bought").gameObject.SetActive(false);
		}
		else
		{
			t1.transform.FindChild("buy_btn").gameObject.SetActive(false);
			t1.transform.FindChild("bought").gameObject.SetActive(true);
		}
		
		
		
		
		if(PlayerPrefs.GetInt("toppingsBuyCount")<2)
		{
			t2.transform.FindChild("buy_btn").gameObject.SetActive(true);
			t2.transform.FindChild("bought").gameObject.SetActive(false);
		}
		else
		{
			t2.transform.FindChild("buy_btn").gameObject.SetActive(false);
			t2.transform.FindChild("bought").gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("toppingsBuyCount")<3)
		{
			t3.transform.FindChild("buy_btn").gameObject.SetActive(true);
			t3.transform.FindChild("bought").gameObject.SetActive(false);
		}
		else
		{
			t3.transform.FindChild("buy_btn").gameObject.SetActive(false);
			t3.transform.FindChild("bought").gameObject.SetActive(true);
		}
		
		
		
		// Must run after the tier rows above, since it hides the buy button of each still-locked
		// row that those branches may have just shown.
		chkLock_conditions();
		
		
	}
	
	
	/// <summary>
	/// Each upgrade_ method passes its row and level key with the three level prices; these must
	/// match the prices passed in initial_upgrades, which sets the label on load.
	/// </summary>
	void upgrade_base()
	{
		
		GameObject base_ug= GameObject.Find("Itembase_update");
		upgrade_foodItems(base_ug, "base_upgradeNo", 900, 2500, 5000);
		
	}
	
	void upgrade_baseFill()
	{
		
		GameObject base_ug= GameObject.Find("Itembf_update");
		upgrade_foodItems(base_ug, "baseFill_upgradeNo", 900, 2500, 5000);
		
	}
	
	void upgrade_cream()
	{
		
		GameObject cream_ug= GameObject.Find("ItemC_update");
		upgrade_foodItems(cream_ug, "cream_upgradeNo", 1500, 3500, 6000);
		
	}
	
	void upgrade_icing()
	{
		
		GameObject icing_ug= GameObject.Find("ItemI_update");
		upgrade_foodItems(icing_ug, "icing_upgradeNo", 1500, 4000, 6000);
		
	}
	
	void upgrade_toping1()
	{
		
		GameObject toping1_ug= GameObject.Find("Itemt1_update");
		upgrade_foodItems(toping1_ug, "topping1_upgradeNo", 2200, 5000, 8000);
		
	}
	
	void upgrade_fruit1()
	{
		
		GameObject fruit1_ug= GameObject.Find("Itemf1_update");
		upgrade_foodItems(fruit1_ug, "fruits1_upgradeNo", 2200, 5000, 8000);
		
	}
	
	void upgrade_R1()
	{
		
		GameObject R1_ug= GameObject.Find("ItemR1_update");
		upgrade_foodItems(R1_ug, "Pudding1_upgradeNo", 3000, 6000, 9000);
		
	}
	
	void upgrade_R2()
	{
		
		GameObject R2_ug= GameObject.Find("ItemR2_update");
		upgrade_foodItems(R2_ug, "Pudding2_upgradeNo", 3000, 6000, 9000);
		
	}
	
	void upgrade_R3()
	{
		
		GameObject R3_ug= GameObject.Find("ItemR3_update");
		upgrade_foodItems(R3_ug, "Pudding3_upgradeNo", 5000, 9000, 15000);
		
	}
	
	/// <summary>
	/// Charges the price for the current level (0, 1 or 2), raises the level by one, lights the
	/// bars up to the new level and shows the next price. Example: cream at level 1 with 4000 coins
	/// pays 3500, leaves 500 and reaches level 2, with fill1 and fill2 lit and the label at 6000.
	/// At level 2 the purchase instead hides the buy button and shows bought; level 3 or any other
	/// value matches no case and does nothing.
	/// </summary>
	void upgrade_foodItems(GameObject panel, string prefabKey, int amount1, int amount2, int amount3 )
	{
		switch(PlayerPrefs.GetInt(prefabKey)) 
		{
		case 0:
			
			if(PlayerPrefs.GetInt("Total_Cash")>=amount1)
			{
				PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash")-amount1));
				total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();	
				PlayerPrefs.SetInt(prefabKey, (PlayerPrefs.GetInt(prefabKey)+1));
				panel.transform.FindChild("fill1").gameObject.SetActive(true);				
				panel.transform.FindChild("buy_btn/icon/amount").gameObject.GetComponent<UILabel>().text = amount2.ToString();
				
				
			}
			else
			{
				sry_panel.SetActive(true);
			}
			
			break;
		case 1:
			
			if(PlayerPrefs.GetInt("Total_Cash")>=amount2)
			{
				PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash")-amount2));
				total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();	
				PlayerPrefs.SetInt(prefabKey, (PlayerPrefs.GetInt(prefabKey)+1));
				panel.transform.FindChild("fill1").gameObject.SetActive(true);
				panel.transform.FindChild("fill2").gameObject.SetActive(true);
				panel.transform.FindChild("buy_btn/icon/amount").gameObject.GetComponent<UILabel>().text = amount3.ToString();
				
			}
			else
			{
				sry_panel.SetActive(true);
			}
			
			break;
		case 2:
			
			if(PlayerPrefs.GetInt("Total_Cash")>=amount3)
			{
				PlayerPrefs.SetInt("Total_Cash", (PlayerPrefs.GetInt("Total_Cash")-amount3));
				total_coins.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();	
				PlayerPrefs.SetInt(prefabKey, (PlayerPrefs.GetInt(prefabKey)+1));
				panel.transform.FindChild("fill1").gameObject.SetActive(true);
				panel.transform.FindChild("fill2").gameObject.SetActive(true);
				panel.transform.FindChild("fill3").gameObject.SetActive(true);
				panel.transform.FindChild("buy_btn").gameObject.SetActive(false);
				panel.transform.FindChild("bought").gameObject.SetActive(true);
			}
			else
			{
				sry_panel.SetActive(true);
			}
			
			break;
		}
	}
	
	/// <summary>
	/// Needs Panel_itemUpgrade active, as all nine rows are found by name; the price triples here
	/// repeat those in the upgrade_ methods.
	/// </summary>
	void initial_upgrades()
	{
		GameObject base_ug= GameObject.Find("Itembase_update");
		GameObject bf_ug= GameObject.Find("Itembf_update");
		GameObject cream_ug= GameObject.Find("ItemC_update");
		GameObject icing_ug= GameObject.Find("ItemI_update");
		GameObject toping1_ug= GameObject.Find("Itemt1_update");
		GameObject fruit1_ug= GameObject.Find("Itemf1_update");
		GameObject R1_ug= GameObject.Find("ItemR1_update");
		GameObject R2_ug= GameObject.Find("ItemR2_update");
		GameObject R3_ug= GameObject.Find("ItemR3_update");
		
		upgrade_initial_method(base_ug, "base_upgradeNo", 900, 2500, 5000);
		upgrade_initial_method(bf_ug, "baseFill_upgradeNo", 900, 2500, 5000);
		upgrade_initial_method(cream_ug, "cream_upgradeNo", 1500, 3500, 6000);
		upgrade_initial_method(icing_ug, "icing_upgradeNo", 1500, 4000, 6000);
		upgrade_initial_method(toping1_ug, "topping1_upgradeNo", 2200, 5000, 8000);
		upgrade_initial_method(fruit1_ug, "fruits1_upgradeNo", 2200, 5000, 8000);
		upgrade_initial_method(R1_ug, "Pudding1_upgradeNo", 3000, 6000, 9000);
		upgrade_initial_method(R2_ug, "Pudding2_upgradeNo", 3000, 6000, 9000);
		upgrade_initial_method(R3_ug, "Pudding3_upgradeNo", 5000, 9000, 15000);
	}
	
	/// <summary>
	/// Sets a row's price label and bars from its saved level. Level 0 shows amount1 and clears
	/// fill1, levels 1 and 2 show the next price with the bars reached so far, and level 3 hides
	/// the buy button and shows bought. Levels outside 0 to 3 leave the row as it is.
	/// </summary>
	void upgrade_initial_method(GameObject panel,string prefabKey, int amount1, int amount2, int amount3 )
	{
		switch(PlayerPrefs.GetInt(prefabKey)) 
		{
		case 0:
			panel.transform.FindChild("buy_btn/icon/amount").gameObject.GetComponent<UILabel>().text = amount1.ToString();
			panel.transform.FindChild("fill1").gameObject.SetActive(false);
			
			break;
		case 1:
			panel.transform.FindChild("buy_btn/icon/amount").gameObject.GetComponent<UILabel>().text = amount2.ToString();
			panel.transform.FindChild("fill1").gameObject.SetActive(true);
			
			break;
		case 2:
			panel.transform.FindChild("buy_btn/icon/amount").gameObject.GetComponent<UILabel>().text = amount3.ToString();
			panel.transform.FindChild("fill1").gameObject.SetActive(true);
			panel.transform.FindChild("fill2").gameObject.SetActive(true);
			break;
		case 3:
			panel.transform.FindChild("fill1").gameObject.SetActive(true);
			panel.transform.FindChild("fill2").gameObject.SetActive(true);
			panel.transform.FindChild("fill3").gameObject.SetActive(true);
			panel.transform.FindChild("buy_btn").gameObject.SetActive(false);
			panel.transform.FindChild("bought").gameObject.SetActive(true);
			break;
			
		}
		
		
		
	}
	
	/// <summary>
	/// Turns g off and back on, then loads the home_cupcake scene, which replaces this store
	/// screen.
	/// </summary>
	void crossBtn_store(GameObject g)
	{
		
		g.SetActive(false);
		g.SetActive(true);
		
		Application.LoadLevel("home_cupcake");
	}

	
}
