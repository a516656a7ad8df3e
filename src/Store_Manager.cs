/*
 * Runs the store screen. It holds the coin price tables for upgrades and purchases, draws each
 * upgrade and item card from values saved in PlayerPrefs and PlayerPrefsX, and spends the saved
 * Total_Cash when a card's action is taken. Awake fills the price tables and finds the labels,
 * then OnEnable and Start paint the cards, and ToggleWidgetA, ToggleWidgetB and ToggleWidgetC
 * switch between the upgrades, items and bank tabs. Each upgrade_* or buy_* method checks a saved
 * level, quantity or owned flag and compares the price with Total_Cash. It then writes the new
 * values back and redraws only its own card, or opens nocoin_prompt when cash is short. Update
 * shows the paging arrows from the scroll position and, each time
 * StoreManagerScript.isOnceUpdateValue is raised, merges pending cash and applies bought packs.
 */
using UnityEngine;


/// <summary>
/// Saved progress lives only in PlayerPrefs keys, so the fields hold prices and scene references
/// and nothing else. Every method rereads the keys it needs instead of caching them, which keeps a
/// card correct even when another method, such as a pack handler, has changed a key in between. The
/// upgrade_*, buy_*, nocoin_cancelBtn and backbtn methods take no arguments and are not called from
/// inside this class.
/// </summary>
public class Store_Manager : MonoBehaviour {



    /// <summary>
    /// Panel_Upgrades is the panel shown first by Start. Panel_items holds the purchase cards and
    /// Panel_Bank holds the coin-pack price labels. nocoin_prompt is hidden in Awake and shown by
    /// every upgrade or buy path that finds Total_Cash below the price.
    /// </summary>
    public GameObject Panel_Bank, Panel_Upgrades, Panel_items, nocoin_prompt;
    /// <summary>
    /// Price of the next plate, indexed by breadPlate_Number minus one. Reads happen only while the
    /// number is below 6, so indices 0 to 4 are used: going from 1 plate to 6 costs
    /// 500+1000+1500+3000+5000 = 11000 coins, and the last entry is never read.
    /// </summary>
    int[] plateCharges;
    /// <summary>
    /// Upgrade price tables for the four machines, indexed by the machine's saved upgrade level.
    /// Level 4 is the cap, so entries 0 to 3 are the prices actually paid: raising the toaster from
    /// level 0 to 4 costs 300+1000+3000+8000 = 12300. Entry 4 is only written into a price label
    /// that is hidden at the same time.
    /// </summary>
    int[] toasterMachineChargers;
    int[] HoneyTeaMachineChargers;
    int[] LemonTeaMachineChargers;
    int[] DrinkMachineChargers;
    /// <summary>
    /// Upgrade price tables for the four served items, used the same way as the machine tables.
    /// From level 0 to 4 a toast costs 300+800+2500+5000 = 8600, and the fifth entry goes only into
    /// the hidden label at the cap.
    /// </summary>
    int[] toastChargers;
    int[] HoneyTeaChargers;
    int[] LemonTeaChargers;
    int[] DrinkChargers;
    /// <summary>
    /// Upgrade price tables for the three sauces: 500, 1500, 3000 and 5000 for levels 0 to 3, a
    /// total of 10000 per sauce.
    /// </summary>
    int[] yellowSasChargers;
    int[] redSasChargers;
    int[] greenSasChargers;
    /// <summary>
    /// Upgrade price tables for the five foods: 500, 1000, 1500 and 3000 for levels 0 to 3. Each of
    /// these foods also has its own buy price below.
    /// </summary>
    int[] cupcakeChargers;
    int[] gujiaChargers;
    int[] cornChargers;
    int[] cakeChargers;
    int[] sandwichChargers;

    //Shop Panel:
    int[] toasterMachine_buyChargers;
    int[] HoneyTeaMachine_buyChargers;
    int[] LemonTeaMachine_buyChargers;
    /// <summary>
    /// One-time price of the single drink machine that buy_coldDrinkMachine allows.
    /// </summary>
    int drinkMachine_buyCharge;
    /// <summary>
    /// Restock prices, charged only once a food's is*Bought flag is true. The first purchase of
    /// each food uses a literal price written in both its buy_* method and initial_itemsValues.
    /// </summary>
    int cupcake_buyCharger, gujia_buyCharger, cake_buyCharge;
    /// <summary>
    /// Public, so Unity serializes it, but Awake assigns 89 after deserialization, so at runtime
    /// the value set here is what buy_corn and initial_itemsValues use.
    /// </summary>
    public int corn_buyCharge;
    int sandwich_buyCharge;
    /// <summary>
    /// One-time sauce prices: 350 for yellow, 100 for red and 2000 for green. They are charged by
    /// the buy_*Sas methods and shown by initial_itemsValues while the sauce is not owned.
    /// </summary>
    int yellowSas_buyCharge, redSas_buyCharge, greenSas_buyCharge;


    /// <summary>
    /// Found by name in Awake. total_cash_label is rewritten after every change to Total_Cash, and
    /// total_stars is set once in Start.
    /// </summary>
    GameObject total_cash_label, total_stars;

    /// <summary>
    /// fontColor goes on every tab label, and fontHighlightColor goes on the label of the selected
    /// tab.
    /// </summary>
    public Color32 fontHighlightColor;
    public Color32 fontColor;

    /// <summary>
    /// tabs and widgets are parallel arrays indexed by panel ID: 0 for upgrades, 1 for items and 2
    /// for the bank, matching ToggleWidgetA, ToggleWidgetB and ToggleWidgetC. Each array needs at
    /// least three entries.
    /// </summary>
    public UIButton[] tabs;
    public UIWidget[] widgets;
    /// <summary>
    /// Index of the selected tab. RefreshTabs reads it to restore the tab styling without switching
    /// widgets.
    /// </summary>
    public int currentTab;

     /// <summary>
     /// Looked up on the "Engine" object in Awake. It is used only for the corn and cake
     /// achievement increments.
     /// </summary>
     LeaderboardScript_New LSN;

    /// <summary>
    /// Parent whose children pack1 to pack4 and prompt_trans are toggled by showPack_prompts and
    /// newclosePrompt.
    /// </summary>
    public GameObject comboPrompts;
    /// <summary>
    /// Four pack objects, each needing a child named "Label". Awake fills them from
    /// StoreManagerScript.GooglePrice entries 0 to 3.
    /// </summary>
    public GameObject[] packs;

    /// <summary>
    /// Runs before OnEnable and Start, so the price tables and label references below exist before
    /// any card is drawn. OnEnable already calls initial_UpgradeValues, which indexes these arrays.
    /// </summary>
    void Awake()
    {
        // An active object named "Engine" with a LeaderboardScript_New component is required.
        // Otherwise the GetComponent call fails here and LSN cannot be set.
        LSN = GameObject.Find("Engine").GetComponent<LeaderboardScript_New>();
        plateCharges = new int[] { 500, 1000, 1500, 3000, 5000, 7000 };
        toasterMachineChargers = new int[] { 300, 1000, 3000, 8000, 8000 };
        HoneyTeaMachineChargers = new int[] { 300, 1000, 3000, 8000, 8000 };
        LemonTeaMachineChargers = new int[] { 300, 1000, 3000, 8000, 8000 };
        DrinkMachineChargers = new int[] { 500, 1200, 4000, 8000, 8000 };
        toastChargers = new int[] { 300, 800, 2500, 5000, 1000 };
        HoneyTeaChargers = new int[] { 300, 800, 2500, 5000, 1000 };
        LemonTeaChargers = new int[] { 300, 800, 2500, 5000, 1000 };
        DrinkChargers = new int[] { 300, 800, 2500, 5000, 1000 };
        yellowSasChargers = new int[] { 500, 1500, 3000, 5000, 5000 };
        redSasChargers = new int[] { 500, 1500, 3000, 5000, 5000 };
        greenSasChargers = new int[] { 500, 1500, 3000, 5000, 5000 };
        cupcakeChargers = new int[] { 500, 1000, 1500, 3000, 4000 };
        gujiaChargers = new int[] { 500, 1000, 1500, 3000, 4000 };
        cornChargers = new int[] { 500, 1000, 1500, 3000, 4000 };
        cakeChargers = new int[] { 500, 1000, 1500, 3000, 4000 };
        sandwichChargers = new int[] { 500, 1000, 1500, 3000, 4000 };
        toasterMachine_buyChargers = new int[] { 1000, 5000, 5000 };
        HoneyTeaMachine_buyChargers = new int[] { 1500, 5000, 5000 };
        LemonTeaMachine_buyChargers = new int[] { 200, 3000 };
        drinkMachine_buyCharge = 700;
        cupcake_buyCharger = 89;
        gujia_buyCharger = 89;
        cake_buyCharge = 89;
        corn_buyCharge = 89;
        sandwich_buyCharge = 89;
        yellowSas_buyCharge = 350;
        redSas_buyCharge = 100;
        greenSas_buyCharge = 2000;
        // The no-coin prompt starts hidden. Only a failed purchase opens it and only
        // nocoin_cancelBtn closes it.
        nocoin_prompt.SetActive(false);
        // GameObject.Find returns only active objects, so both label objects must be active when
        // the scene loads, or later label writes will fail.
        total_cash_label = GameObject.Find("Total_cash");
        total_stars = GameObject.Find("Total_stars");
        // GooglePrice entries 0 to 3 go to the pack labels here, and entries 4 to 9 go to the bank
        // tab in ToggleWidgetC, so the array needs at least ten entries.
        packs[0].transform.FindChild("Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[0];
        packs[1].transform.FindChild("Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[1];
        packs[2].transform.FindChild("Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[2];
        packs[3].transform.FindChild("Label").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[3];

    }

    /// <summary>
    /// Runs after Awake and after the first OnEnable. It draws both card panels once, then leaves
    /// only the upgrades panel visible.
    /// </summary>
    void Start()
    {

        // Both panels are drawn before Panel_items and Panel_Bank are deactivated. Transform
        // lookups find inactive children, so later redraws also work on hidden panels.
        initial_UpgradeValues();
        initial_itemsValues();

        Panel_items.SetActive(false);
        Panel_Bank.SetActive(false);
        Panel_Upgrades.SetActive(true);



        //Starts:+

        total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
        // Loads the saved per-level star counts into the static levelstardata.Level_star_array,
        // replacing whatever it held, so other code reading that field sees the saved values.
        levelstardata.Level_star_array = PlayerPrefsX.GetIntArray("level_star_array");
        int sum_stars = 0;
        // Adds a fixed 50 entries, so the saved array must hold at least 50 levels. For example,
        // stars of 3, 2 and 0 on the first three levels with zeros elsewhere show a total of 5.
        for (int i = 0; i < 50; i++)
        {
            sum_stars += levelstardata.Level_star_array[i];
        }

        total_stars.GetComponent<UILabel>().text = sum_stars.ToString();

        //Starts:-
    }

    /// <summary>
    /// On the first enable this runs after Awake but before Start, so the upgrades tab is selected
    /// and drawn before Start draws again. Each later enable of the object resets the store to the
    /// upgrades tab.
    /// </summary>
    void OnEnable()
    {
        ToggleWidgetA();
        currentTab = 0;
    }

    /// <summary>
    /// Selects panel 0, the upgrades tab, and redraws every upgrade card from the saved values. Any
    /// level change made while another tab was open, such as by a pack, then appears.
    /// </summary>
    public void ToggleWidgetA()
    {
        ToggleWidget(0);
        currentTab = 0;
        initial_UpgradeValues();
    }

    /// <summary>
    /// Selects panel 1, the items tab, and redraws every purchase card from the saved quantities
    /// and flags.
    /// </summary>
    public void ToggleWidgetB()
    {
        ToggleWidget(1);
        currentTab = 1;
        initial_itemsValues();
    }

    /// <summary>
    /// Selects panel 2, the bank tab. Panel_Bank is switched on explicitly and its six coin-pack
    /// price labels are refilled from GooglePrice entries 4 to 9 each time the tab opens.
    /// </summary>
    public void ToggleWidgetC()
    {
        ToggleWidget(2);
        currentTab = 2;
        Panel_Bank.SetActive(true);

        // Each path must match the bank panel hierarchy exactly. FindChild returns null for a
        // missing child, and the GetComponent call on it then fails.
        Panel_Bank.transform.FindChild("Scroll View/Container/Page_1/inApp_coinbuy1/PriceTag/Price").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[4];
        Panel_Bank.transform.FindChild("Scroll View/Container/Page_1/inApp_coinbuy2/PriceTag/Price").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[5];
        Panel_Bank.transform.FindChild("Scroll View/Container/Page_1/inApp_coinbuy3/PriceTag/Price").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[6];
        Panel_Bank.transform.FindChild("Scroll View/Container/Page_1/inApp_coinbuy4/PriceTag/Price").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[7];
        Panel_Bank.transform.FindChild("Scroll View/Container/Page_1/inApp_coinbuy5/PriceTag/Price").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[8];
        Panel_Bank.transform.FindChild("Scroll View/Container/Page_1/inApp_coinbuy6/PriceTag/Price").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[9];
    }

    /// <summary>
    /// Hides every widget and then shows only the chosen one, so exactly one widget is visible
    /// afterwards. Every tab is enabled and given the normal color, and then the chosen tab is
    /// disabled and highlighted. panelID must be a valid index into both widgets and tabs.
    /// </summary>
    void ToggleWidget(int panelID)
    {
        foreach (UIWidget widget in widgets)
            NGUITools.SetActive(widget.gameObject, false);
        NGUITools.SetActive(widgets[panelID].gameObject, true);

        foreach (UIButton tab in tabs)
        {
            tab.isEnabled = true;
            tab.GetComponentInChildren<UILabel>().color = fontColor;
        }
        tabs[panelID].isEnabled = false;
        tabs[panelID].GetComponentInChildren<UILabel>().color = fontHighlightColor;
    }
	
	/// <summary>
	/// Applies the same tab styling as ToggleWidget, driven by currentTab, but leaves the widgets
	/// untouched. It can therefore restore tab looks after something else has changed them without
	/// switching the visible panel.
	/// </summary>
	public void RefreshTabs()
    {
        foreach (UIButton tab in tabs)
        {
            tab.isEnabled = true;
            tab.GetComponentInChildren<UILabel>().color = fontColor;
        }
        tabs[currentTab].isEnabled = false;
        tabs[currentTab].GetComponentInChildren<UILabel>().color = fontHighlightColor;
    }
    // Update is called once per frame
    void Update()
    {
        // Only one panel's arrows are handled per frame. The else-if means the items panel is
        // checked only while the upgrades panel is inactive.
        if (Panel_Upgrades.activeSelf)
        {
            // The right arrow stays visible until the scroll view's clip offset reaches 1122, and
            // the left arrow appears once the offset passes 28. At offset 0 only the right arrow
            // shows, at 500 both show, and at 1122 or more only the left shows.
            if (Panel_Upgrades.transform.FindChild("Scroll View").gameObject.GetComponent<UIPanel>().clipOffset.x < 1122f)
            {
                Panel_Upgrades.transform.FindChild("right_btn_upgrade").gameObject.SetActive(true);
            }
            else
            {
                Panel_Upgrades.transform.FindChild("right_btn_upgrade").gameObject.SetActive(false);
            }


            if (Panel_Upgrades.transform.FindChild("Scroll View").gameObject.GetComponent<UIPanel>().clipOffset.x > 28f)
            {
                Panel_Upgrades.transform.FindChild("left_btn_upgrade").gameObject.SetActive(true);
            }
            else
            {
                Panel_Upgrades.transform.FindChild("left_btn_upgrade").gameObject.SetActive(false);
            }
        }

        else if (Panel_items.activeSelf)
        {
            // At offset 200 both item arrows show. At 350 or more the right arrow hides, and at 29
            // or less the left arrow hides.
            if (Panel_items.transform.FindChild("Scroll View").gameObject.GetComponent<UIPanel>().clipOffset.x < 350f)
            {
                Panel_items.transform.FindChild("right_btn_items").gameObject.SetActive(true);
            }
            else
            {
                Panel_items.transform.FindChild("right_btn_items").gameObject.SetActive(false);
            }


            if (Panel_items.transform.FindChild("Scroll View").gameObject.GetComponent<UIPanel>().clipOffset.x > 29f)
            {
                Panel_items.transform.FindChild("left_btn_items").gameObject.SetActive(true);
            }
            else
            {
                Panel_items.transform.FindChild("left_btn_items").gameObject.SetActive(false);
            }

        }




        // The flag is cleared first, so the merge and pack handling below run once per time the
        // flag is raised, not every frame.
        if (StoreManagerScript.isOnceUpdateValue)
        {
            StoreManagerScript.isOnceUpdateValue = false;
            // Moves pending coins into the balance. With Total_Cash 1200 and ActualCash 500 the
            // balance becomes 1700, and ActualCash is then set to 0 so the same coins are not
            // added again the next time the flag is raised.
            PlayerPrefs.SetInt("Total_Cash", PlayerPrefs.GetInt("ActualCash") + PlayerPrefs.GetInt("Total_Cash"));
            total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
            PlayerPrefs.SetInt("ActualCash", 0);


            // Each pack flag is cleared before its handler runs, so a pack is applied once per
            // flag. The flags are read only inside this block, so a raised pack flag waits until
            // isOnceUpdateValue is also raised.
            if (StoreManagerScript.isPack1Bought)
            {
                StoreManagerScript.isPack1Bought = false;
                on_INAPP_Pack1();
            }
            if (StoreManagerScript.isPack2Bought)
            {
                StoreManagerScript.isPack2Bought = false;
                on_INAPP_Pack2();
            }
            if (StoreManagerScript.isPack3Bought)
            {
                // Pack 3 grants the contents of both pack 1 and pack 2, one after the other.
                StoreManagerScript.isPack3Bought = false;
                on_INAPP_Pack1();
                on_INAPP_Pack2();
            }
            // The first pack 4 purchase saves the local time as a DateTime.ToBinary number in
            // string form, along with a bought flag. HasKey keeps a later purchase from
            // overwriting that first time.
            if (StoreManagerScript.isPack4Bought)
            {
                StoreManagerScript.isPack4Bought = false;
                if (!PlayerPrefs.HasKey("Pack4BuyingTime"))
                {
                    PlayerPrefs.SetString("Pack4BuyingTime", System.DateTime.Now.ToBinary().ToString());
                    PlayerPrefsX.SetBool("isPack4Bought", true);
                }
            }
        }

        // The Escape key returns to the "home" scene directly, without the click sound that
        // backbtn plays.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("home");
            // On Android the Back button is sent as the Escape key
        }
    }



    /// <summary>
    /// Sets all four machines to upgrade level 4, the cap used by the upgrade_* methods. It also
    /// sets the machine counts to the caps used by the buy_* methods: 3 toasters, 3 honey tea
    /// machines, 2 lemon tea machines and 1 drink machine. The values are overwritten, not added.
    /// </summary>
    void on_INAPP_Pack1()
    {
        PlayerPrefs.SetInt("ToasterMachine_Upgrade_No", 4);
        PlayerPrefs.SetInt("HoneyTeaMachine_Upgrade_No", 4);
        PlayerPrefs.SetInt("LemonTeaMachine_Upgrade_No", 4);
        PlayerPrefs.SetInt("DrinkMachine_Upgrade_No", 4);
        PlayerPrefs.SetInt("ToasterMachine_quantity", 3);
        PlayerPrefs.SetInt("HoneyTeaMachine_quantity", 3);
        PlayerPrefs.SetInt("LemonTeaMachine_quantity", 2);
        PlayerPrefs.SetInt("DrinkMachine_quantity", 1);

        // Only the visible panel is redrawn here. A hidden panel is redrawn when its tab is
        // opened, because ToggleWidgetA and ToggleWidgetB call the matching draw method.
        if (Panel_Upgrades.activeSelf)
        {
            initial_UpgradeValues();
        }

        if (Panel_items.activeSelf)
        {
            initial_itemsValues();
        }
    }

    /// <summary>
    /// Marks all five foods as bought and sets each quantity to exactly 1000, replacing the current
    /// count instead of adding to it. From then on, buy_* charges those foods the 89-coin restock
    /// price instead of the first-purchase price.
    /// </summary>
    void on_INAPP_Pack2()
    {
        PlayerPrefsX.SetBool("isCupcakeBought", true);
        PlayerPrefsX.SetBool("isGujiaBought", true);
        PlayerPrefsX.SetBool("isCornBought", true);
        PlayerPrefsX.SetBool("isCakeBought", true);
        PlayerPrefsX.SetBool("isSandwichBought", true);
        PlayerPrefs.SetInt("cupcake_quantity", 1000);
        PlayerPrefs.SetInt("gujia_quantity", 1000);
        PlayerPrefs.SetInt("corn_quantity", 1000);
        PlayerPrefs.SetInt("cake_quantity", 1000);
        PlayerPrefs.SetInt("sandwich_quantity", 1000);

        if (Panel_items.activeSelf)
        {
            initial_itemsValues();

        }

        if (Panel_Upgrades.activeSelf)
        {
            initial_UpgradeValues();
        }
    }
    /// <summary>
    /// Every upgrade_* method follows the same steps; this one uses the toaster key and card
    /// Page_1/Sprite1. Below level 4, the price is the table entry at the current level. If the
    /// balance covers it, the price is taken off, the level is raised by one, and the card shows
    /// the next price and a longer bar; at level 4 the price tag gives way to the "upgraded" mark.
    /// With level 0 and 500 coins: pay 300, keep 200, level 1, label 1000, bar 0.4.
    /// </summary>
    void upgrade_toaster()
    {
        if (PlayerPrefs.GetInt("ToasterMachine_Upgrade_No") < 4)
        {
            // The table is indexed by the level before the purchase, so levels 0 to 3 read prices
            // 300, 1000, 3000 and 8000. At level 4 the outer check stops the method before any
            // read.
            if (PlayerPrefs.GetInt("Total_Cash") >= toasterMachineChargers[PlayerPrefs.GetInt("ToasterMachine_Upgrade_No")])
            {
                // The sound plays only on a successful upgrade, before the balance changes.
                NewSoundController.Static.Play_itemUpgrade();
                // The balance is read, reduced and written back with no other write in between.
                // Total_Cash is later shown straight from PlayerPrefs, so the label always matches
                // the saved value.
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - toasterMachineChargers[PlayerPrefs.GetInt("ToasterMachine_Upgrade_No")];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                // The level is saved before the card is redrawn, because the lines below read it
                // back from PlayerPrefs to choose the next price and the bar length.
                int val = PlayerPrefs.GetInt("ToasterMachine_Upgrade_No");
                val++;
                PlayerPrefs.SetInt("ToasterMachine_Upgrade_No", val);

                // Shows the price for the new level. After the fourth upgrade this reads entry 4,
                // but the price tag is hidden a few lines below.
                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1/PriceTag/Price").gameObject.GetComponent<UILabel>().text = toasterMachineChargers[PlayerPrefs.GetInt("ToasterMachine_Upgrade_No")].ToString();
                // The bar fills in fifths: level 0 gives 0.2, level 2 gives 0.6 and level 4 gives
                // 1.0, a full bar.
                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("ToasterMachine_Upgrade_No") + 1) * 0.2f;

                // Reaching level 4 hides the price tag and shows the "upgraded" mark. No path in
                // this class shows the price tag again.
                if (PlayerPrefs.GetInt("ToasterMachine_Upgrade_No") >= 4)
                {
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1/PriceTag").gameObject.SetActive(false);
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1/upgraded").gameObject.SetActive(true);
                }

            }

            else
            {
                // Opens only when the level is below 4 and the balance is short. A maxed item does
                // nothing at all when its upgrade is attempted.
                nocoin_prompt.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same steps as upgrade_toaster, using HoneyTeaMachine_Upgrade_No and card Page_1/Sprite2,
    /// with prices 300, 1000, 3000 and 8000. For example, level 2 with 3500 coins pays 3000,
    /// leaving 500 coins and level 3 with a 0.8 bar.
    /// </summary>
    void upgrade_HoneyTeaMachine()
    {
        if (PlayerPrefs.GetInt("HoneyTeaMachine_Upgrade_No") < 4)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= HoneyTeaMachineChargers[PlayerPrefs.GetInt("HoneyTeaMachine_Upgrade_No")])
            {
                NewSoundController.Static.Play_itemUpgrade();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - HoneyTeaMachineChargers[PlayerPrefs.GetInt("HoneyTeaMachine_Upgrade_No")];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("HoneyTeaMachine_Upgrade_No");
                val++;
                PlayerPrefs.SetInt("HoneyTeaMachine_Upgrade_No", val);

                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2/PriceTag/Price").gameObject.GetComponent<UILabel>().text = HoneyTeaMachineChargers[PlayerPrefs.GetInt("HoneyTeaMachine_Upgrade_No")].ToString();
                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("HoneyTeaMachine_Upgrade_No") + 1) * 0.2f;

                if (PlayerPrefs.GetInt("HoneyTeaMachine_Upgrade_No") >= 4)
                {
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2/PriceTag").gameObject.SetActive(false);
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2/upgraded").gameObject.SetActive(true);
                }

            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same steps for LemonTeaMachine_Upgrade_No and card Page_1/Sprite3. This method does not
    /// check LemonTeaMachine_quantity; only the locking bar drawn by initial_UpgradeValues depends
    /// on owning the machine.
    /// </summary>
    void upgrade_LemonTeaMachine()
    {
        if (PlayerPrefs.GetInt("LemonTeaMachine_Upgrade_No") < 4)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= LemonTeaMachineChargers[PlayerPrefs.GetInt("LemonTeaMachine_Upgrade_No")])
            {
                NewSoundController.Static.Play_itemUpgrade();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - LemonTeaMachineChargers[PlayerPrefs.GetInt("LemonTeaMachine_Upgrade_No")];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("LemonTeaMachine_Upgrade_No");
                val++;
                PlayerPrefs.SetInt("LemonTeaMachine_Upgrade_No", val);

                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/PriceTag/Price").gameObject.GetComponent<UILabel>().text = LemonTeaMachineChargers[PlayerPrefs.GetInt("LemonTeaMachine_Upgrade_No")].ToString();
                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("LemonTeaMachine_Upgrade_No") + 1) * 0.2f;

                if (PlayerPrefs.GetInt("LemonTeaMachine_Upgrade_No") >= 4)
                {
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/PriceTag").gameObject.SetActive(false);
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/upgraded").gameObject.SetActive(true);
                }

            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same steps for DrinkMachine_Upgrade_No and card Page_1/Sprite4, with prices 500, 1200, 4000
    /// and 8000. At level 3 with 9000 coins the player pays 8000, keeps 1000 and reaches the
    /// level-4 cap.
    /// </summary>
    void upgrade_ColdDrinkMachine()
    {
        if (PlayerPrefs.GetInt("DrinkMachine_Upgrade_No") < 4)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= DrinkMachineChargers[PlayerPrefs.GetInt("DrinkMachine_Upgrade_No")])
            {
                NewSoundController.Static.Play_itemUpgrade();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - DrinkMachineChargers[PlayerPrefs.GetInt("DrinkMachine_Upgrade_No")];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("DrinkMachine_Upgrade_No");
                val++;
                PlayerPrefs.SetInt("DrinkMachine_Upgrade_No", val);

                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/PriceTag/Price").gameObject.GetComponent<UILabel>().text = DrinkMachineChargers[PlayerPrefs.GetInt("DrinkMachine_Upgrade_No")].ToString();
                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("DrinkMachine_Upgrade_No") + 1) * 0.2f;

                if (PlayerPrefs.GetInt("DrinkMachine_Upgrade_No") >= 4)
                {
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/PriceTag").gameObject.SetActive(false);
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/upgraded").gameObject.SetActive(true);
                }

            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same steps for the toast item on card Page_2/Sprite1, keyed by toast_Upgrade_No, with prices
    /// 300, 800, 2500 and 5000.
    /// </summary>
    void upgrade_toast()
    {
        if (PlayerPrefs.GetInt("toast_Upgrade_No") < 4)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= toastChargers[PlayerPrefs.GetInt("toast_Upgrade_No")])
            {
                NewSoundController.Static.Play_itemUpgrade();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - toastChargers[PlayerPrefs.GetInt("toast_Upgrade_No")];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("toast_Upgrade_No");
                val++;
                PlayerPrefs.SetInt("toast_Upgrade_No", val);

                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1/PriceTag/Price").gameObject.GetComponent<UILabel>().text = toastChargers[PlayerPrefs.GetInt("toast_Upgrade_No")].ToString();
                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("toast_Upgrade_No") + 1) * 0.2f;



                // At the cap the label above has just been given toastChargers entry 4 (1000), and
                // that label is hidden here together with its price tag.
                if (PlayerPrefs.GetInt("toast_Upgrade_No") >= 4)
                {
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1/PriceTag").gameObject.SetActive(false);
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1/upgraded").gameObject.SetActive(true);
                }

            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }



    /// <summary>
    /// Same steps for honey tea on card Page_2/Sprite2. The key is honeyTea_Upgrade_No, spelled
    /// with a lowercase first letter, and must be written exactly that way wherever the level is
    /// read.
    /// </summary>
    void upgrade_HoneyTea()
    {
        if (PlayerPrefs.GetInt("honeyTea_Upgrade_No") < 4)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= HoneyTeaChargers[PlayerPrefs.GetInt("honeyTea_Upgrade_No")])
            {
                NewSoundController.Static.Play_itemUpgrade();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - HoneyTeaChargers[PlayerPrefs.GetInt("honeyTea_Upgrade_No")];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("honeyTea_Upgrade_No");
                val++;
                PlayerPrefs.SetInt("honeyTea_Upgrade_No", val);

                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2/PriceTag/Price").gameObject.GetComponent<UILabel>().text = HoneyTeaChargers[PlayerPrefs.GetInt("honeyTea_Upgrade_No")].ToString();
                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("honeyTea_Upgrade_No") + 1) * 0.2f;



                if (PlayerPrefs.GetInt("honeyTea_Upgrade_No") >= 4)
                {
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2/PriceTag").gameObject.SetActive(false);
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2/upgraded").gameObject.SetActive(true);
                }

            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same steps for lemon tea on card Page_2/Sprite3, keyed by lemonTea_Upgrade_No. The card's
    /// locking bar follows LemonTeaMachine_quantity, but this method does not check it.
    /// </summary>
    void upgrade_LemonTea()
    {
        if (PlayerPrefs.GetInt("lemonTea_Upgrade_No") < 4)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= LemonTeaChargers[PlayerPrefs.GetInt("lemonTea_Upgrade_No")])
            {
                NewSoundController.Static.Play_itemUpgrade();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - LemonTeaChargers[PlayerPrefs.GetInt("lemonTea_Upgrade_No")];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("lemonTea_Upgrade_No");
                val++;
                PlayerPrefs.SetInt("lemonTea_Upgrade_No", val);

                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/PriceTag/Price").gameObject.GetComponent<UILabel>().text = LemonTeaChargers[PlayerPrefs.GetInt("lemonTea_Upgrade_No")].ToString();
                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("lemonTea_Upgrade_No") + 1) * 0.2f;



                if (PlayerPrefs.GetInt("lemonTea_Upgrade_No") >= 4)
                {
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/PriceTag").gameObject.SetActive(false);
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/upgraded").gameObject.SetActive(true);
                }

            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same steps for the cold drink item on card Page_2/Sprite4, keyed by coldDrink_Upgrade_No,
    /// with prices 300, 800, 2500 and 5000.
    /// </summary>
    void upgrade_ColdDrink()
    {
        if (PlayerPrefs.GetInt("coldDrink_Upgrade_No") < 4)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= DrinkChargers[PlayerPrefs.GetInt("coldDrink_Upgrade_No")])
            {
                NewSoundController.Static.Play_itemUpgrade();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - DrinkChargers[PlayerPrefs.GetInt("coldDrink_Upgrade_No")];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("coldDrink_Upgrade_No");
                val++;
                PlayerPrefs.SetInt("coldDrink_Upgrade_No", val);

                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/PriceTag/Price").gameObject.GetComponent<UILabel>().text = DrinkChargers[PlayerPrefs.GetInt("coldDrink_Upgrade_No")].ToString();
                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("coldDrink_Upgrade_No") + 1) * 0.2f;
                if (PlayerPrefs.GetInt("coldDrink_Upgrade_No") >= 4)
                {
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/PriceTag").gameObject.SetActive(false);
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/upgraded").gameObject.SetActive(true);
                }

            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same steps for the yellow sauce on card Page_3/Sprite1, keyed by yellowSas_Upgrade_No, with
    /// prices 500, 1500, 3000 and 5000. The upgrade does not look at is_yellowSas_bought.
    /// </summary>
    void upgrade_yellowSas()
    {
        if (PlayerPrefs.GetInt("yellowSas_Upgrade_No") < 4)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= yellowSasChargers[PlayerPrefs.GetInt("yellowSas_Upgrade_No")])
            {
                NewSoundController.Static.Play_itemUpgrade();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - yellowSasChargers[PlayerPrefs.GetInt("yellowSas_Upgrade_No")];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("yellowSas_Upgrade_No");
                val++;
                PlayerPrefs.SetInt("yellowSas_Upgrade_No", val);

                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/PriceTag/Price").gameObject.GetComponent<UILabel>().text = yellowSasChargers[PlayerPrefs.GetInt("yellowSas_Upgrade_No")].ToString();
                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("yellowSas_Upgrade_No") + 1) * 0.2f;



                if (PlayerPrefs.GetInt("yellowSas_Upgrade_No") >= 4)
                {
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/PriceTag").gameObject.SetActive(false);
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/upgraded").gameObject.SetActive(true);
                }

            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same steps for the red sauce on card Page_3/Sprite2, keyed by redSas_Upgrade_No, with the
    /// same prices as the yellow sauce.
    /// </summary>
    void upgrade_redSas()
    {
        if (PlayerPrefs.GetInt("redSas_Upgrade_No") < 4)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= redSasChargers[PlayerPrefs.GetInt("redSas_Upgrade_No")])
            {
                NewSoundController.Static.Play_itemUpgrade();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - redSasChargers[PlayerPrefs.GetInt("redSas_Upgrade_No")];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("redSas_Upgrade_No");
                val++;
                PlayerPrefs.SetInt("redSas_Upgrade_No", val);

                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/PriceTag/Price").gameObject.GetComponent<UILabel>().text = redSasChargers[PlayerPrefs.GetInt("redSas_Upgrade_No")].ToString();
                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("redSas_Upgrade_No") + 1) * 0.2f;



                if (PlayerPrefs.GetInt("redSas_Upgrade_No") >= 4)
                {
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/PriceTag").gameObject.SetActive(false);
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/upgraded").gameObject.SetActive(true);
                }

            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same steps for the green sauce on card Page_3/Sprite3, keyed by greenSas_Upgrade_No, with
    /// the same four prices.
    /// </summary>
    void upgrade_greenSas()
    {
        if (PlayerPrefs.GetInt("greenSas_Upgrade_No") < 4)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= greenSasChargers[PlayerPrefs.GetInt("greenSas_Upgrade_No")])
            {
                NewSoundController.Static.Play_itemUpgrade();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - greenSasChargers[PlayerPrefs.GetInt("greenSas_Upgrade_No")];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("greenSas_Upgrade_No");
                val++;
                PlayerPrefs.SetInt("greenSas_Upgrade_No", val);

                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/PriceTag/Price").gameObject.GetComponent<UILabel>().text = greenSasChargers[PlayerPrefs.GetInt("greenSas_Upgrade_No")].ToString();
                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("greenSas_Upgrade_No") + 1) * 0.2f;



                if (PlayerPrefs.GetInt("greenSas_Upgrade_No") >= 4)
                {
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/PriceTag").gameObject.SetActive(false);
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/upgraded").gameObject.SetActive(true);
                }

            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same steps for cupcakes on card Page_3/Sprite4. The key cupcake_upgrade_No uses lowercase
    /// "upgrade", unlike the machine keys, and the prices are 500, 1000, 1500 and 3000.
    /// </summary>
    void upgrade_cupcake()
    {
        if (PlayerPrefs.GetInt("cupcake_upgrade_No") < 4)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= cupcakeChargers[PlayerPrefs.GetInt("cupcake_upgrade_No")])
            {
                NewSoundController.Static.Play_itemUpgrade();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - cupcakeChargers[PlayerPrefs.GetInt("cupcake_upgrade_No")];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("cupcake_upgrade_No");
                val++;
                PlayerPrefs.SetInt("cupcake_upgrade_No", val);

                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/PriceTag/Price").gameObject.GetComponent<UILabel>().text = cupcakeChargers[PlayerPrefs.GetInt("cupcake_upgrade_No")].ToString();
                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("cupcake_upgrade_No") + 1) * 0.2f;



                if (PlayerPrefs.GetInt("cupcake_upgrade_No") >= 4)
                {
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/PriceTag").gameObject.SetActive(false);
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/upgraded").gameObject.SetActive(true);
                }

            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same steps for gujia on card Page_4/Sprite1, keyed by gujia_upgrade_No, with the same four
    /// food prices.
    /// </summary>
    void upgrade_gujia()
    {
        if (PlayerPrefs.GetInt("gujia_upgrade_No") < 4)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= gujiaChargers[PlayerPrefs.GetInt("gujia_upgrade_No")])
            {
                NewSoundController.Static.Play_itemUpgrade();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - gujiaChargers[PlayerPrefs.GetInt("gujia_upgrade_No")];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("gujia_upgrade_No");
                val++;
                PlayerPrefs.SetInt("gujia_upgrade_No", val);

                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/PriceTag/Price").gameObject.GetComponent<UILabel>().text = gujiaChargers[PlayerPrefs.GetInt("gujia_upgrade_No")].ToString();
                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("gujia_upgrade_No") + 1) * 0.2f;



                if (PlayerPrefs.GetInt("gujia_upgrade_No") >= 4)
                {
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/PriceTag").gameObject.SetActive(false);
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/upgraded").gameObject.SetActive(true);
                }

            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same steps for corn on card Page_4/Sprite2, keyed by corn_upgrade_No, with the same four
    /// food prices.
    /// </summary>
    void upgrade_corn()
    {
        if (PlayerPrefs.GetInt("corn_upgrade_No") < 4)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= cornChargers[PlayerPrefs.GetInt("corn_upgrade_No")])
            {
                NewSoundController.Static.Play_itemUpgrade();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - cornChargers[PlayerPrefs.GetInt("corn_upgrade_No")];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("corn_upgrade_No");
                val++;
                PlayerPrefs.SetInt("corn_upgrade_No", val);

                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/PriceTag/Price").gameObject.GetComponent<UILabel>().text = cornChargers[PlayerPrefs.GetInt("corn_upgrade_No")].ToString();
                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("corn_upgrade_No") + 1) * 0.2f;



                if (PlayerPrefs.GetInt("corn_upgrade_No") >= 4)
                {
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/PriceTag").gameObject.SetActive(false);
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/upgraded").gameObject.SetActive(true);
                }

            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same steps for cake on card Page_4/Sprite3, keyed by cake_upgrade_No, with the same four
    /// food prices.
    /// </summary>
    void upgrade_cake()
    {
        if (PlayerPrefs.GetInt("cake_upgrade_No") < 4)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= cakeChargers[PlayerPrefs.GetInt("cake_upgrade_No")])
            {
                NewSoundController.Static.Play_itemUpgrade();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - cakeChargers[PlayerPrefs.GetInt("cake_upgrade_No")];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("cake_upgrade_No");
                val++;
                PlayerPrefs.SetInt("cake_upgrade_No", val);

                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite3/PriceTag/Price").gameObject.GetComponent<UILabel>().text = cakeChargers[PlayerPrefs.GetInt("cake_upgrade_No")].ToString();
                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite3/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("cake_upgrade_No") + 1) * 0.2f;



                if (PlayerPrefs.GetInt("cake_upgrade_No") >= 4)
                {
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite3/PriceTag").gameObject.SetActive(false);
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite3/upgraded").gameObject.SetActive(true);
                }

            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Same steps for sandwiches on card Page_4/Sprite4, keyed by sandwich_upgrade_No. This is the
    /// one upgrade that also changes an owned flag.
    /// </summary>
    void upgrade_sandwich()
    {
        if (PlayerPrefs.GetInt("sandwich_upgrade_No") < 4)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= sandwichChargers[PlayerPrefs.GetInt("sandwich_upgrade_No")])
            {
                NewSoundController.Static.Play_itemUpgrade();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - sandwichChargers[PlayerPrefs.GetInt("sandwich_upgrade_No")];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("sandwich_upgrade_No");
                val++;
                PlayerPrefs.SetInt("sandwich_upgrade_No", val);
                // A successful sandwich upgrade also marks the sandwich as bought. buy_sandwich
                // then charges the 89-coin restock price instead of 3000, and the next
                // initial_UpgradeValues hides this card's locking bar.
                PlayerPrefsX.SetBool("isSandwichBought", true);

                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite4/PriceTag/Price").gameObject.GetComponent<UILabel>().text = sandwichChargers[PlayerPrefs.GetInt("sandwich_upgrade_No")].ToString();
                Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite4/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("sandwich_upgrade_No") + 1) * 0.2f;



                if (PlayerPrefs.GetInt("sandwich_upgrade_No") >= 4)
                {
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite4/PriceTag").gameObject.SetActive(false);
                    Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite4/upgraded").gameObject.SetActive(true);
                }

            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }


    /// <summary>
    /// Hides the no-coin prompt again. Nothing else in this class closes it.
    /// </summary>
    void nocoin_cancelBtn()
    {
        nocoin_prompt.SetActive(false);
    }


    /// <summary>
    /// Redraws all 16 upgrade cards from saved state: price label, fifths-based progress bar, the
    /// maxed look at level 4, and a locking "Bar" overlay on cards whose item is not owned. A
    /// missing key reads as level 0, giving the first price and a 0.2 bar. The method only hides
    /// price tags and shows marks, never the reverse.
    /// </summary>
    void initial_UpgradeValues()
    {
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1/PriceTag/Price").gameObject.GetComponent<UILabel>().text = toasterMachineChargers[PlayerPrefs.GetInt("ToasterMachine_Upgrade_No")].ToString();
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("ToasterMachine_Upgrade_No") + 1) * 0.2f;

        // The same level-4 test as in upgrade_toaster, so cards maxed earlier or by a pack show as
        // upgraded when the panel is drawn.
        if (PlayerPrefs.GetInt("ToasterMachine_Upgrade_No") >= 4)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1/PriceTag").gameObject.SetActive(false);
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite1/upgraded").gameObject.SetActive(true);
        }



        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2/PriceTag/Price").gameObject.GetComponent<UILabel>().text = HoneyTeaMachineChargers[PlayerPrefs.GetInt("HoneyTeaMachine_Upgrade_No")].ToString();
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("HoneyTeaMachine_Upgrade_No") + 1) * 0.2f;

        if (PlayerPrefs.GetInt("HoneyTeaMachine_Upgrade_No") >= 4)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2/PriceTag").gameObject.SetActive(false);
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite2/upgraded").gameObject.SetActive(true);
        }



        // The lemon tea machine card is locked by its Bar overlay while no lemon tea machine is
        // owned, that is, while the quantity is 0. Buying one with buy_lemonTeaMachine, or pack 1,
        // unlocks it on the next redraw.
        if (PlayerPrefs.GetInt("LemonTeaMachine_quantity") >= 1)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/Bar").gameObject.SetActive(false);
        }
        else
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/Bar").gameObject.SetActive(true);
        }

        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/PriceTag/Price").gameObject.GetComponent<UILabel>().text = LemonTeaMachineChargers[PlayerPrefs.GetInt("LemonTeaMachine_Upgrade_No")].ToString();
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("LemonTeaMachine_Upgrade_No") + 1) * 0.2f;

        if (PlayerPrefs.GetInt("LemonTeaMachine_Upgrade_No") >= 4)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/PriceTag").gameObject.SetActive(false);
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite3/upgraded").gameObject.SetActive(true);
        }


        // The drink machine card is locked the same way until DrinkMachine_quantity reaches 1.
        if (PlayerPrefs.GetInt("DrinkMachine_quantity") >= 1)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/Bar").gameObject.SetActive(false);
        }
        else
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/Bar").gameObject.SetActive(true);
        }

        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/PriceTag/Price").gameObject.GetComponent<UILabel>().text = DrinkMachineChargers[PlayerPrefs.GetInt("DrinkMachine_Upgrade_No")].ToString();
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("DrinkMachine_Upgrade_No") + 1) * 0.2f;

        if (PlayerPrefs.GetInt("DrinkMachine_Upgrade_No") >= 4)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/PriceTag").gameObject.SetActive(false);
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_1/Sprite4/upgraded").gameObject.SetActive(true);
        }




        // The toast and honey tea item cards have no locking-bar step; only their price, bar and
        // maxed state are drawn.
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1/PriceTag/Price").gameObject.GetComponent<UILabel>().text = toastChargers[PlayerPrefs.GetInt("toast_Upgrade_No")].ToString();
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("toast_Upgrade_No") + 1) * 0.2f;

        if (PlayerPrefs.GetInt("toast_Upgrade_No") >= 4)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1/PriceTag").gameObject.SetActive(false);
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite1/upgraded").gameObject.SetActive(true);
        }




        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2/PriceTag/Price").gameObject.GetComponent<UILabel>().text = HoneyTeaChargers[PlayerPrefs.GetInt("honeyTea_Upgrade_No")].ToString();
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("honeyTea_Upgrade_No") + 1) * 0.2f;

        if (PlayerPrefs.GetInt("honeyTea_Upgrade_No") >= 4)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2/PriceTag").gameObject.SetActive(false);
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite2/upgraded").gameObject.SetActive(true);
        }


        // The lemon tea item card on Page_2 uses the same machine-count test as the lemon tea
        // machine card, so both unlock together.
        if (PlayerPrefs.GetInt("LemonTeaMachine_quantity") >= 1)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/Bar").gameObject.SetActive(false);
        }
        else
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/Bar").gameObject.SetActive(true);
        }
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/PriceTag/Price").gameObject.GetComponent<UILabel>().text = LemonTeaChargers[PlayerPrefs.GetInt("lemonTea_Upgrade_No")].ToString();
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("lemonTea_Upgrade_No") + 1) * 0.2f;

        if (PlayerPrefs.GetInt("lemonTea_Upgrade_No") >= 4)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/PriceTag").gameObject.SetActive(false);
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite3/upgraded").gameObject.SetActive(true);
        }


        // The cold drink item card likewise unlocks only when a drink machine is owned.
        if (PlayerPrefs.GetInt("DrinkMachine_quantity") >= 1)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/Bar").gameObject.SetActive(false);
        }
        else
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/Bar").gameObject.SetActive(true);
        }

        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/PriceTag/Price").gameObject.GetComponent<UILabel>().text = DrinkChargers[PlayerPrefs.GetInt("coldDrink_Upgrade_No")].ToString();
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("coldDrink_Upgrade_No") + 1) * 0.2f;
        if (PlayerPrefs.GetInt("coldDrink_Upgrade_No") >= 4)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/PriceTag").gameObject.SetActive(false);
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_2/Sprite4/upgraded").gameObject.SetActive(true);
        }



        // Sauce cards unlock from the is_*_bought flags that buy_yellowSas, buy_redSas and
        // buy_greenSas set.
        if (PlayerPrefsX.GetBool("is_yellowSas_bought"))
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/Bar").gameObject.SetActive(false);
        }
        else
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/Bar").gameObject.SetActive(true);
        }
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/PriceTag/Price").gameObject.GetComponent<UILabel>().text = yellowSasChargers[PlayerPrefs.GetInt("yellowSas_Upgrade_No")].ToString();
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("yellowSas_Upgrade_No") + 1) * 0.2f;

        if (PlayerPrefs.GetInt("yellowSas_Upgrade_No") >= 4)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/PriceTag").gameObject.SetActive(false);
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite1/upgraded").gameObject.SetActive(true);
        }



        if (PlayerPrefsX.GetBool("is_redSas_bought"))
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/Bar").gameObject.SetActive(false);
        }
        else
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/Bar").gameObject.SetActive(true);
        }
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/PriceTag/Price").gameObject.GetComponent<UILabel>().text = redSasChargers[PlayerPrefs.GetInt("redSas_Upgrade_No")].ToString();
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("redSas_Upgrade_No") + 1) * 0.2f;

        if (PlayerPrefs.GetInt("redSas_Upgrade_No") >= 4)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/PriceTag").gameObject.SetActive(false);
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite2/upgraded").gameObject.SetActive(true);
        }


        if (PlayerPrefsX.GetBool("is_greenSas_bought"))
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/Bar").gameObject.SetActive(false);
        }
        else
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/Bar").gameObject.SetActive(true);
        }
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/PriceTag/Price").gameObject.GetComponent<UILabel>().text = greenSasChargers[PlayerPrefs.GetInt("greenSas_Upgrade_No")].ToString();
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("greenSas_Upgrade_No") + 1) * 0.2f;

        if (PlayerPrefs.GetInt("greenSas_Upgrade_No") >= 4)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/PriceTag").gameObject.SetActive(false);
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite3/upgraded").gameObject.SetActive(true);
        }


        // Food cards unlock from the is*Bought flags set by each food's first purchase, by pack 2
        // or, for sandwiches, by upgrade_sandwich.
        if (PlayerPrefsX.GetBool("isCupcakeBought"))
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/Bar").gameObject.SetActive(false);
        }
        else
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/Bar").gameObject.SetActive(true);
        }

        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/PriceTag/Price").gameObject.GetComponent<UILabel>().text = cupcakeChargers[PlayerPrefs.GetInt("cupcake_upgrade_No")].ToString();
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("cupcake_upgrade_No") + 1) * 0.2f;

        if (PlayerPrefs.GetInt("cupcake_upgrade_No") >= 4)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/PriceTag").gameObject.SetActive(false);
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_3/Sprite4/upgraded").gameObject.SetActive(true);
        }


        if (PlayerPrefsX.GetBool("isGujiaBought"))
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/Bar").gameObject.SetActive(false);
        }
        else
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/Bar").gameObject.SetActive(true);
        }

        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/PriceTag/Price").gameObject.GetComponent<UILabel>().text = gujiaChargers[PlayerPrefs.GetInt("gujia_upgrade_No")].ToString();
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("gujia_upgrade_No") + 1) * 0.2f;

        if (PlayerPrefs.GetInt("gujia_upgrade_No") >= 4)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/PriceTag").gameObject.SetActive(false);
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite1/upgraded").gameObject.SetActive(true);
        }

        if (PlayerPrefsX.GetBool("isCornBought"))
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/Bar").gameObject.SetActive(false);
        }
        else
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/Bar").gameObject.SetActive(true);
        }

        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/PriceTag/Price").gameObject.GetComponent<UILabel>().text = cornChargers[PlayerPrefs.GetInt("corn_upgrade_No")].ToString();
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("corn_upgrade_No") + 1) * 0.2f;

        if (PlayerPrefs.GetInt("corn_upgrade_No") >= 4)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/PriceTag").gameObject.SetActive(false);
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite2/upgraded").gameObject.SetActive(true);
        }


        if (PlayerPrefsX.GetBool("isCakeBought"))
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite3/Bar").gameObject.SetActive(false);
        }
        else
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite3/Bar").gameObject.SetActive(true);
        }

        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite3/PriceTag/Price").gameObject.GetComponent<UILabel>().text = cakeChargers[PlayerPrefs.GetInt("cake_upgrade_No")].ToString();
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite3/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("cake_upgrade_No") + 1) * 0.2f;

        if (PlayerPrefs.GetInt("cake_upgrade_No") >= 4)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite3/PriceTag").gameObject.SetActive(false);
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite3/upgraded").gameObject.SetActive(true);
        }

        if (PlayerPrefsX.GetBool("isSandwichBought"))
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite4/Bar").gameObject.SetActive(false);
        }
        else
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite4/Bar").gameObject.SetActive(true);
        }

        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite4/PriceTag/Price").gameObject.GetComponent<UILabel>().text = sandwichChargers[PlayerPrefs.GetInt("sandwich_upgrade_No")].ToString();
        Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite4/Progress Bar").GetComponent<UISlider>().value = (PlayerPrefs.GetInt("sandwich_upgrade_No") + 1) * 0.2f;

        if (PlayerPrefs.GetInt("sandwich_upgrade_No") >= 4)
        {
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite4/PriceTag").gameObject.SetActive(false);
            Panel_Upgrades.transform.FindChild("Scroll View/Container/Page_4/Sprite4/upgraded").gameObject.SetActive(true);
        }


    }

    //Shop Panel:
    #region "BUY TOASTER"
    void buy_toaster()
    {
        // Buys another toaster while fewer than 3 are owned. The price index is the quantity minus
        // one, so at least one toaster must already be saved: with 1 owned the price is 1000 and
        // with 2 owned it is 5000. Entry 2 is never charged. For example, 1 toaster and 1200 coins
        // leaves 200 coins, 2 toasters, a 5000 price and a badge of 2.
        if (PlayerPrefs.GetInt("ToasterMachine_quantity") < 3)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= toasterMachine_buyChargers[PlayerPrefs.GetInt("ToasterMachine_quantity") - 1])
            {
                NewSoundController.Static.Play_itemBuy();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - toasterMachine_buyChargers[PlayerPrefs.GetInt("ToasterMachine_quantity") - 1];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("ToasterMachine_quantity");
                val++;
                PlayerPrefs.SetInt("ToasterMachine_quantity", val);


                // The next price is shown only while another purchase is possible. At 3 the label
                // is left alone and the price tag is hidden below.
                if (PlayerPrefs.GetInt("ToasterMachine_quantity") < 3)
                {
                    Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy toster/PriceTag/Price").gameObject.GetComponent<UILabel>().text = toasterMachine_buyChargers[PlayerPrefs.GetInt("ToasterMachine_quantity") - 1].ToString();
                }

                // The badge always shows the saved count, including at the cap.
                Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy toster/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("ToasterMachine_quantity").ToString();
                if (PlayerPrefs.GetInt("ToasterMachine_quantity") >= 3)
                {
                    Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy toster/PriceTag").gameObject.SetActive(false);
                    Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy toster/upgraded").gameObject.SetActive(true);
                }
            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }

    }
    #endregion

    #region "BUY HONEY TEA"
    /// <summary>
    /// Same steps as buy_toaster for honey tea machines, with a cap of 3, index quantity minus one
    /// and prices 1500 then 5000, 6500 coins in all from 1 to 3 machines.
    /// </summary>
    void buy_honeyTeaMachine()
    {
        if (PlayerPrefs.GetInt("HoneyTeaMachine_quantity") < 3)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= HoneyTeaMachine_buyChargers[PlayerPrefs.GetInt("HoneyTeaMachine_quantity") - 1])
            {
                NewSoundController.Static.Play_itemBuy();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - HoneyTeaMachine_buyChargers[PlayerPrefs.GetInt("HoneyTeaMachine_quantity") - 1];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("HoneyTeaMachine_quantity");
                val++;
                PlayerPrefs.SetInt("HoneyTeaMachine_quantity", val);


                if (PlayerPrefs.GetInt("HoneyTeaMachine_quantity") < 3)
                {
                    Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy honey tea/PriceTag/Price").gameObject.GetComponent<UILabel>().text = HoneyTeaMachine_buyChargers[PlayerPrefs.GetInt("HoneyTeaMachine_quantity") - 1].ToString();
                }

                Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy honey tea/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("HoneyTeaMachine_quantity").ToString();
                if (PlayerPrefs.GetInt("HoneyTeaMachine_quantity") >= 3)
                {
                    Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy honey tea/PriceTag").gameObject.SetActive(false);
                    Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy honey tea/upgraded").gameObject.SetActive(true);
                }
            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }
    #endregion

    #region "BUY LEMON TEA"
    /// <summary>
    /// Buys lemon tea machines up to 2, indexed by the quantity itself, so a new player with 0
    /// machines pays 200 and then 3000. The first purchase also unlocks the two lemon tea upgrade
    /// cards, whose bars test for a quantity of at least 1.
    /// </summary>
    void buy_lemonTeaMachine()
    {
        if (PlayerPrefs.GetInt("LemonTeaMachine_quantity") < 2)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= LemonTeaMachine_buyChargers[PlayerPrefs.GetInt("LemonTeaMachine_quantity")])
            {
                NewSoundController.Static.Play_itemBuy();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - LemonTeaMachine_buyChargers[PlayerPrefs.GetInt("LemonTeaMachine_quantity")];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("LemonTeaMachine_quantity");
                val++;
                PlayerPrefs.SetInt("LemonTeaMachine_quantity", val);


                // After the first machine the label shows entry 1, 3000. After the second the
                // label is left alone and the price tag is hidden below.
                if (PlayerPrefs.GetInt("LemonTeaMachine_quantity") < 2)
                {
                    Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy lemon tea/PriceTag/Price").gameObject.GetComponent<UILabel>().text = LemonTeaMachine_buyChargers[PlayerPrefs.GetInt("LemonTeaMachine_quantity")].ToString();
                }

                Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy lemon tea/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("LemonTeaMachine_quantity").ToString();
                if (PlayerPrefs.GetInt("LemonTeaMachine_quantity") >= 2)
                {
                    Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy lemon tea/PriceTag").gameObject.SetActive(false);
                    Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy lemon tea/upgraded").gameObject.SetActive(true);
                }
            }

            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }
    #endregion

    #region "BUY COLD DRINK"
    /// <summary>
    /// Only one drink machine can be bought, for 700 coins, so no next price is ever drawn. The
    /// count going from 0 to 1 also unlocks both drink upgrade cards.
    /// </summary>
    void buy_coldDrinkMachine()
    {
        if (PlayerPrefs.GetInt("DrinkMachine_quantity") < 1)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= drinkMachine_buyCharge)
            {
                NewSoundController.Static.Play_itemBuy();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - drinkMachine_buyCharge;
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("DrinkMachine_quantity");
                val++;
                PlayerPrefs.SetInt("DrinkMachine_quantity", val);

                Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy coldDrink/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("DrinkMachine_quantity").ToString();
                if (PlayerPrefs.GetInt("DrinkMachine_quantity") >= 1)
                {
                    Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy coldDrink/PriceTag").gameObject.SetActive(false);
                    Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy coldDrink/upgraded").gameObject.SetActive(true);
                }
            }
            else
            {
                nocoin_prompt.SetActive(true);
            }
        }
    }
    #endregion

    #region "BUY CUP CAKE"
    /// <summary>
    /// Every food buy_* method has two prices. The owned branch charges the restock price (89) and
    /// the other branch charges the first-purchase price (250) and sets the owned flag. Both add 9
    /// to the quantity, and the first purchase also switches the price label to 89. With 300 coins
    /// and no cupcakes yet: pay 250, keep 50, quantity 9, label 89. If neither branch applies, the
    /// no-coin prompt opens.
    /// </summary>
    void buy_cupCake()
    {
        if (PlayerPrefs.GetInt("Total_Cash") >= cupcake_buyCharger && PlayerPrefsX.GetBool("isCupcakeBought"))
        {
            NewSoundController.Static.Play_itemBuy();
            int val1 = PlayerPrefs.GetInt("Total_Cash");
            val1 = val1 - cupcake_buyCharger;
            PlayerPrefs.SetInt("Total_Cash", val1);
            total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            int val = PlayerPrefs.GetInt("cupcake_quantity");
            val += 9;
            PlayerPrefs.SetInt("cupcake_quantity", val);

            // The flag is already true in this branch, so writing it again leaves the state
            // unchanged.
            PlayerPrefsX.SetBool("isCupcakeBought", true);
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy cupcake/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("cupcake_quantity").ToString();
        }
        else if (PlayerPrefs.GetInt("Total_Cash") >= 250 && !PlayerPrefsX.GetBool("isCupcakeBought"))
        {
            NewSoundController.Static.Play_itemBuy();
            int val1 = PlayerPrefs.GetInt("Total_Cash");
            val1 = val1 - 250;
            PlayerPrefs.SetInt("Total_Cash", val1);
            total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            int val = PlayerPrefs.GetInt("cupcake_quantity");
            val += 9;
            PlayerPrefs.SetInt("cupcake_quantity", val);
            PlayerPrefsX.SetBool("isCupcakeBought", true);
            // Written only in the first-purchase branch, because the restock price shown
            // afterwards never changes.
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy cupcake/PriceTag/Price").gameObject.GetComponent<UILabel>().text = cupcake_buyCharger.ToString();
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy cupcake/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("cupcake_quantity").ToString();
        }
        else
        {
            nocoin_prompt.SetActive(true);
        }
    }
    #endregion

    #region "BUY GUJIA"
    /// <summary>
    /// Same two-price steps as buy_cupCake for gujia on card Page_2/"buy gugiya": 250 for the first
    /// purchase, 89 after that, 9 more each time.
    /// </summary>
    void buy_gujia()
    {
        if (PlayerPrefs.GetInt("Total_Cash") >= gujia_buyCharger && PlayerPrefsX.GetBool("isGujiaBought"))
        {
            NewSoundController.Static.Play_itemBuy();
            int val1 = PlayerPrefs.GetInt("Total_Cash");
            val1 = val1 - gujia_buyCharger;
            PlayerPrefs.SetInt("Total_Cash", val1);
            total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            int val = PlayerPrefs.GetInt("gujia_quantity");
            val += 9;
            PlayerPrefs.SetInt("gujia_quantity", val);

            PlayerPrefsX.SetBool("isGujiaBought", true);
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy gugiya/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("gujia_quantity").ToString();
        }
        else if (PlayerPrefs.GetInt("Total_Cash") >= 250 && !PlayerPrefsX.GetBool("isGujiaBought"))
        {
            NewSoundController.Static.Play_itemBuy();
            int val1 = PlayerPrefs.GetInt("Total_Cash");
            val1 = val1 - 250;
            PlayerPrefs.SetInt("Total_Cash", val1);
            total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            int val = PlayerPrefs.GetInt("gujia_quantity");
            val += 9;
            PlayerPrefs.SetInt("gujia_quantity", val);
            PlayerPrefsX.SetBool("isGujiaBought", true);
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy gugiya/PriceTag/Price").gameObject.GetComponent<UILabel>().text = gujia_buyCharger.ToString();
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy gugiya/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("gujia_quantity").ToString();
        }
        else
        {
            nocoin_prompt.SetActive(true);
        }
    }
    #endregion

    #region "BUY CORN"
    /// <summary>
    /// Same two-price steps for corn, with 1200 for the first purchase and corn_buyCharge (89)
    /// after that. Every purchase also counts toward a corn achievement through corn_buyCount.
    /// </summary>
    void buy_corn()
    {
        if (PlayerPrefs.GetInt("Total_Cash") >= corn_buyCharge && PlayerPrefsX.GetBool("isCornBought"))
        {
            // The counter rises before the balance is checked again or reduced. This branch
            // already tested the balance, so the count matches completed purchases.
            PlayerPrefs.SetInt("corn_buyCount", PlayerPrefs.GetInt("corn_buyCount") + 1);
            NewSoundController.Static.Play_itemBuy();

            // When the count reaches 10 and the saved isTestingId flag is true, the count resets
            // to 0 and the achievement advances by one step. If the flag is false the count keeps
            // growing, so the first restock after the flag turns true fires at once. For example,
            // 9 purchases then one more gives 10, which resets to 0 with one increment.
            if (PlayerPrefs.GetInt("corn_buyCount") >= 10 && PlayerPrefsX.GetBool("isTestingId"))
            { 
                PlayerPrefs.SetInt("corn_buyCount", 0);
                LSN.incrementAchievement("ACHIEVEMENT_ID_CORN", 1);

            }

            int val1 = PlayerPrefs.GetInt("Total_Cash");
            val1 = val1 - corn_buyCharge;
            PlayerPrefs.SetInt("Total_Cash", val1);
            total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            int val = PlayerPrefs.GetInt("corn_quantity");
            val += 9;
            PlayerPrefs.SetInt("corn_quantity", val);

            PlayerPrefsX.SetBool("isCornBought", true);
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy corn/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("corn_quantity").ToString();
        }
        else if (PlayerPrefs.GetInt("Total_Cash") >= 1200 && !PlayerPrefsX.GetBool("isCornBought"))
        {
            NewSoundController.Static.Play_itemBuy();
            // The first purchase is counted here, but the threshold is checked only in the restock
            // branch, so the tenth purchase is caught on the next restock at the latest.
            PlayerPrefs.SetInt("corn_buyCount", PlayerPrefs.GetInt("corn_buyCount") + 1);


            int val1 = PlayerPrefs.GetInt("Total_Cash");
            val1 = val1 - 1200;
            PlayerPrefs.SetInt("Total_Cash", val1);
            total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            int val = PlayerPrefs.GetInt("corn_quantity");
            val += 9;
            PlayerPrefs.SetInt("corn_quantity", val);
            PlayerPrefsX.SetBool("isCornBought", true);
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy corn/PriceTag/Price").gameObject.GetComponent<UILabel>().text = corn_buyCharge.ToString();
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy corn/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("corn_quantity").ToString();
        }
        else
        {
            nocoin_prompt.SetActive(true);
        }
    }
    #endregion

    #region "BUY CAKE"
    /// <summary>
    /// Same two-price steps for cake: 1500 for the first purchase, cake_buyCharge (89) after that.
    /// Unlike corn, only restock purchases add to cake_buyCount.
    /// </summary>
    void buy_cake()
    {
        if (PlayerPrefs.GetInt("Total_Cash") >= cake_buyCharge && PlayerPrefsX.GetBool("isCakeBought"))
        {
            NewSoundController.Static.Play_itemBuy();
            PlayerPrefs.SetInt("cake_buyCount", PlayerPrefs.GetInt("cake_buyCount") + 1);


            // Same achievement rule as corn: 10 counted restocks with isTestingId true reset the
            // counter and advance the cake achievement by one.
            if (PlayerPrefs.GetInt("cake_buyCount") >= 10 && PlayerPrefsX.GetBool("isTestingId"))
            {
                PlayerPrefs.SetInt("cake_buyCount", 0);
                LSN.incrementAchievement("ACHIEVEMENT_ID_CAKE", 1);
            }

            int val1 = PlayerPrefs.GetInt("Total_Cash");
            val1 = val1 - cake_buyCharge;
            PlayerPrefs.SetInt("Total_Cash", val1);
            total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            int val = PlayerPrefs.GetInt("cake_quantity");
            val += 9;
            PlayerPrefs.SetInt("cake_quantity", val);

            PlayerPrefsX.SetBool("isCakeBought", true);
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy cake/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("cake_quantity").ToString();
        }
        else if (PlayerPrefs.GetInt("Total_Cash") >= 1500 && !PlayerPrefsX.GetBool("isCakeBought"))
        {
            NewSoundController.Static.Play_itemBuy();
            int val1 = PlayerPrefs.GetInt("Total_Cash");
            val1 = val1 - 1500;
            PlayerPrefs.SetInt("Total_Cash", val1);
            total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            int val = PlayerPrefs.GetInt("cake_quantity");
            val += 9;
            PlayerPrefs.SetInt("cake_quantity", val);
            PlayerPrefsX.SetBool("isCakeBought", true);
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy cake/PriceTag/Price").gameObject.GetComponent<UILabel>().text = cake_buyCharge.ToString();
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy cake/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("cake_quantity").ToString();
        }
        else
        {
            nocoin_prompt.SetActive(true);
        }
    }
    #endregion

    #region "BUY SANDWITCH"
    /// <summary>
    /// Same two-price steps for sandwiches: 3000 for the first purchase, then sandwich_buyCharge
    /// (89). A sandwich upgrade also sets isSandwichBought, which makes the 89 branch apply.
    /// </summary>
    void buy_sandwich()
    {
        if (PlayerPrefs.GetInt("Total_Cash") >= sandwich_buyCharge && PlayerPrefsX.GetBool("isSandwichBought"))
        {
            NewSoundController.Static.Play_itemBuy();
            int val1 = PlayerPrefs.GetInt("Total_Cash");
            val1 = val1 - sandwich_buyCharge;
            PlayerPrefs.SetInt("Total_Cash", val1);
            total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            int val = PlayerPrefs.GetInt("sandwich_quantity");
            val += 9;
            PlayerPrefs.SetInt("sandwich_quantity", val);

            PlayerPrefsX.SetBool("isSandwichBought", true);
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy sandwitch/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("sandwich_quantity").ToString();
        }
        else if (PlayerPrefs.GetInt("Total_Cash") >= 3000 && !PlayerPrefsX.GetBool("isSandwichBought"))
        {
            NewSoundController.Static.Play_itemBuy();
            int val1 = PlayerPrefs.GetInt("Total_Cash");
            val1 = val1 - 3000;
            PlayerPrefs.SetInt("Total_Cash", val1);
            total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

            int val = PlayerPrefs.GetInt("sandwich_quantity");
            val += 9;
            PlayerPrefs.SetInt("sandwich_quantity", val);
            PlayerPrefsX.SetBool("isSandwichBought", true);
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy sandwitch/PriceTag/Price").gameObject.GetComponent<UILabel>().text = sandwich_buyCharge.ToString();
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy sandwitch/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("sandwich_quantity").ToString();
        }
        else
        {
            nocoin_prompt.SetActive(true);
        }
    }
    #endregion

    #region "BUY YELLOW SASUCE"
    /// <summary>
    /// Each buy_*Sas method charges its sauce price whenever the balance covers it, sets the owned
    /// flag, and gives the card its owned look by hiding the price tag and showing the upgraded
    /// mark and the Bar child. With 400 coins the yellow sauce leaves 50 coins.
    /// </summary>
    void buy_yellowSas()
    {
        if (PlayerPrefs.GetInt("Total_Cash") >= yellowSas_buyCharge)
        {
            NewSoundController.Static.Play_itemBuy();
            int val1 = PlayerPrefs.GetInt("Total_Cash");
            val1 = val1 - yellowSas_buyCharge;
            PlayerPrefs.SetInt("Total_Cash", val1);
            total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
            // is_yellowSas_bought is the flag that initial_UpgradeValues tests to unlock the
            // yellow sauce upgrade card.
            PlayerPrefsX.SetBool("is_yellowSas_bought", true);

            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy yellow/PriceTag").gameObject.SetActive(false);
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy yellow/upgraded").gameObject.SetActive(true);
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy yellow/Bar").gameObject.SetActive(true);
        }

        else
        {
            nocoin_prompt.SetActive(true);
        }

    }
    #endregion

    #region "BUY RED SASUCE"
    /// <summary>
    /// Same steps for the red sauce at 100 coins, setting is_redSas_bought on card "buy red".
    /// </summary>
    void buy_redSas()
    {
        if (PlayerPrefs.GetInt("Total_Cash") >= redSas_buyCharge)
        {
            NewSoundController.Static.Play_itemBuy();
            int val1 = PlayerPrefs.GetInt("Total_Cash");
            val1 = val1 - redSas_buyCharge;
            PlayerPrefs.SetInt("Total_Cash", val1);
            total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
            PlayerPrefsX.SetBool("is_redSas_bought", true);

            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy red/PriceTag").gameObject.SetActive(false);
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy red/upgraded").gameObject.SetActive(true);
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy red/Bar").gameObject.SetActive(true);
        }

        else
        {
            nocoin_prompt.SetActive(true);
        }

    }
    #endregion

    #region "BUY GREEN SASUCE"
    /// <summary>
    /// Same steps for the green sauce at 2000 coins. The card is named "buy salad" and the flag is
    /// is_greenSas_bought.
    /// </summary>
    void buy_greenSas()
    {
        if (PlayerPrefs.GetInt("Total_Cash") >= greenSas_buyCharge)
        {
            NewSoundController.Static.Play_itemBuy();
            int val1 = PlayerPrefs.GetInt("Total_Cash");
            val1 = val1 - greenSas_buyCharge;
            PlayerPrefs.SetInt("Total_Cash", val1);
            total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();
            PlayerPrefsX.SetBool("is_greenSas_bought", true);

            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy salad/PriceTag").gameObject.SetActive(false);
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy salad/upgraded").gameObject.SetActive(true);
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy salad/Bar").gameObject.SetActive(true);
        }

        else
        {
            nocoin_prompt.SetActive(true);
        }

    }
    #endregion


    /// <summary>
    /// Redraws every purchase card from saved state: sauce ownership, machine counts with their
    /// next prices, plate count, and each food's quantity with its first-purchase or restock price.
    /// It reads the same keys the buy_* methods write, so its output matches what those methods
    /// would show after a purchase.
    /// </summary>
    void initial_itemsValues()
    {
        // An owned sauce shows the same look buy_yellowSas leaves behind. An unowned one shows its
        // price with the Bar hidden, which is the opposite use of Bar from the upgrade cards.
        if (PlayerPrefsX.GetBool("is_yellowSas_bought"))
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy yellow/PriceTag").gameObject.SetActive(false);
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy yellow/Bar").gameObject.SetActive(true);
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy yellow/upgraded").gameObject.SetActive(true);
        }
        else
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy yellow/PriceTag/Price").gameObject.GetComponent<UILabel>().text = yellowSas_buyCharge.ToString();
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy yellow/Bar").gameObject.SetActive(false);
        }


        if (PlayerPrefsX.GetBool("is_redSas_bought"))
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy red/PriceTag").gameObject.SetActive(false);
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy red/Bar").gameObject.SetActive(true);
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy red/upgraded").gameObject.SetActive(true);
        }
        else
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy red/PriceTag/Price").gameObject.GetComponent<UILabel>().text = redSas_buyCharge.ToString();
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy red/Bar").gameObject.SetActive(false);
        }


        if (PlayerPrefsX.GetBool("is_greenSas_bought"))
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy salad/PriceTag").gameObject.SetActive(false);
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy salad/Bar").gameObject.SetActive(true);
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy salad/upgraded").gameObject.SetActive(true);
        }
        else
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy salad/PriceTag/Price").gameObject.GetComponent<UILabel>().text = greenSas_buyCharge.ToString();
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy salad/Bar").gameObject.SetActive(false);
        }


        // Like buy_toaster, this indexes by quantity minus one, so a saved toaster count of at
        // least 1 is assumed whenever the count is below 3.
        if (PlayerPrefs.GetInt("ToasterMachine_quantity") < 3)
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy toster/PriceTag/Price").gameObject.GetComponent<UILabel>().text = toasterMachine_buyChargers[PlayerPrefs.GetInt("ToasterMachine_quantity") - 1].ToString();
        }

        Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy toster/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("ToasterMachine_quantity").ToString();
        if (PlayerPrefs.GetInt("ToasterMachine_quantity") >= 3)
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy toster/PriceTag").gameObject.SetActive(false);
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy toster/upgraded").gameObject.SetActive(true);
        }

        if (PlayerPrefs.GetInt("HoneyTeaMachine_quantity") < 3)
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy honey tea/PriceTag/Price").gameObject.GetComponent<UILabel>().text = HoneyTeaMachine_buyChargers[PlayerPrefs.GetInt("HoneyTeaMachine_quantity") - 1].ToString();
        }

        Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy honey tea/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("HoneyTeaMachine_quantity").ToString();
        if (PlayerPrefs.GetInt("HoneyTeaMachine_quantity") >= 3)
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy honey tea/PriceTag").gameObject.SetActive(false);
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy honey tea/upgraded").gameObject.SetActive(true);
        }

        // Lemon tea is indexed by the count itself, so a count of 0 shows 200 and a count of 1
        // shows 3000.
        if (PlayerPrefs.GetInt("LemonTeaMachine_quantity") < 2)
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy lemon tea/PriceTag/Price").gameObject.GetComponent<UILabel>().text = LemonTeaMachine_buyChargers[PlayerPrefs.GetInt("LemonTeaMachine_quantity")].ToString();
        }

        Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy lemon tea/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("LemonTeaMachine_quantity").ToString();
        if (PlayerPrefs.GetInt("LemonTeaMachine_quantity") >= 2)
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy lemon tea/PriceTag").gameObject.SetActive(false);
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy lemon tea/upgraded").gameObject.SetActive(true);
        }

        Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy coldDrink/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("DrinkMachine_quantity").ToString();
        if (PlayerPrefs.GetInt("DrinkMachine_quantity") >= 1)
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy coldDrink/PriceTag").gameObject.SetActive(false);
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy coldDrink/upgraded").gameObject.SetActive(true);
        }

        // breadPlate_Number runs from 1 to 6, and the price shown is plateCharges at the number
        // minus one: 1 plate shows 500 and 5 plates show 5000. At 6 the price tag is replaced by
        // the upgraded mark.
        if (PlayerPrefs.GetInt("breadPlate_Number") < 6)
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy_plate/PriceTag/Price").gameObject.GetComponent<UILabel>().text = plateCharges[PlayerPrefs.GetInt("breadPlate_Number") - 1].ToString();
        }
        Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy_plate/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("breadPlate_Number").ToString();
        if (PlayerPrefs.GetInt("breadPlate_Number") >= 6)
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy_plate/PriceTag").gameObject.SetActive(false);
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy_plate/upgraded").gameObject.SetActive(true);
        }


        // The literal first-purchase prices written here (250, 250, 1200, 1500 and 3000) must
        // match the literals in the matching buy_* branches, or the label and the amount charged
        // will differ.
        Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy cupcake/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("cupcake_quantity").ToString();
        if (!PlayerPrefsX.GetBool("isCupcakeBought"))
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy cupcake/PriceTag/Price").gameObject.GetComponent<UILabel>().text = "250";
        }
        else
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_1/buy cupcake/PriceTag/Price").gameObject.GetComponent<UILabel>().text = cupcake_buyCharger.ToString();
        }

        Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy gugiya/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("gujia_quantity").ToString();
        if (!PlayerPrefsX.GetBool("isGujiaBought"))
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy gugiya/PriceTag/Price").gameObject.GetComponent<UILabel>().text = "250";
        }
        else
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy gugiya/PriceTag/Price").gameObject.GetComponent<UILabel>().text = gujia_buyCharger.ToString();
        }

        Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy corn/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("corn_quantity").ToString();
        if (!PlayerPrefsX.GetBool("isCornBought"))
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy corn/PriceTag/Price").gameObject.GetComponent<UILabel>().text = "1200";
        }
        else
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy corn/PriceTag/Price").gameObject.GetComponent<UILabel>().text = corn_buyCharge.ToString();
        }

        Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy cake/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("cake_quantity").ToString();
        if (!PlayerPrefsX.GetBool("isCakeBought"))
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy cake/PriceTag/Price").gameObject.GetComponent<UILabel>().text = "1500";
        }
        else
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy cake/PriceTag/Price").gameObject.GetComponent<UILabel>().text = cake_buyCharge.ToString();
        }

        Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy sandwitch/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("sandwich_quantity").ToString();
        if (!PlayerPrefsX.GetBool("isSandwichBought"))
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy sandwitch/PriceTag/Price").gameObject.GetComponent<UILabel>().text = "3000";
        }
        else
        {
            Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy sandwitch/PriceTag/Price").gameObject.GetComponent<UILabel>().text = sandwich_buyCharge.ToString();
        }

    }


    /// <summary>
    /// Buys one more plate while fewer than 6 are owned, charging plateCharges at the current
    /// number minus one. With 2 plates and 1500 coins the player pays 1000, keeps 500, gets 3
    /// plates, and the label shows 1500. As with the machine tables, a saved number of at least 1
    /// is assumed.
    /// </summary>
    void buy_plate()
    {
        if (PlayerPrefs.GetInt("breadPlate_Number") < 6)
        {
            if (PlayerPrefs.GetInt("Total_Cash") >= plateCharges[PlayerPrefs.GetInt("breadPlate_Number") - 1])
            {
                NewSoundController.Static.Play_itemBuy();
                int val1 = PlayerPrefs.GetInt("Total_Cash");
                val1 = val1 - plateCharges[PlayerPrefs.GetInt("breadPlate_Number") - 1];
                PlayerPrefs.SetInt("Total_Cash", val1);
                total_cash_label.GetComponent<UILabel>().text = PlayerPrefs.GetInt("Total_Cash").ToString();

                int val = PlayerPrefs.GetInt("breadPlate_Number");
                val++;
                PlayerPrefs.SetInt("breadPlate_Number", val);


                // The next price is drawn only while another plate can still be bought. At 6 the
                // price tag is hidden just below.
                if (PlayerPrefs.GetInt("breadPlate_Number") < 6)
                {
                    Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy_plate/PriceTag/Price").gameObject.GetComponent<UILabel>().text = plateCharges[PlayerPrefs.GetInt("breadPlate_Number") - 1].ToString();
                }

                Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy_plate/Badge/BadgeLabel").gameObject.GetComponent<UILabel>().text = PlayerPrefs.GetInt("breadPlate_Number").ToString();
                if (PlayerPrefs.GetInt("breadPlate_Number") >= 6)
                {
                    Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy_plate/PriceTag").gameObject.SetActive(false);
                    Panel_items.transform.FindChild("Scroll View/Container/Page_2/buy_plate/upgraded").gameObject.SetActive(true);
                }
            }

            else
            {
                nocoin_prompt.SetActive(true);
            }

        }
    }

    /// <summary>
    /// Plays the click sound before loading "home", the same scene the Escape key in Update loads.
    /// </summary>
    void backbtn()
    {
        NewSoundController.Static.Play_btnclick();
        Application.LoadLevel("home");
    }
    /// <summary>
    /// Hides all four pack prompts and the prompt_trans backdrop, whichever one is open, so any
    /// prompt opened by showPack_prompts is closed.
    /// </summary>
    public void newclosePrompt()
    {
        NewSoundController.Static.Play_btnclick();
        
        comboPrompts.transform.FindChild("pack1").gameObject.SetActive(false);
        comboPrompts.transform.FindChild("pack2").gameObject.SetActive(false);
        comboPrompts.transform.FindChild("pack3").gameObject.SetActive(false);
        comboPrompts.transform.FindChild("pack4").gameObject.SetActive(false);
        comboPrompts.transform.FindChild("prompt_trans").gameObject.SetActive(false);
       
    }
    /// <summary>
    /// Opens the prompt child whose name equals the passed object's name, such as "pack2", plus the
    /// shared prompt_trans backdrop. The argument's name must exactly match a child of
    /// comboPrompts, or the lookup returns null and the SetActive call fails.
    /// </summary>
    public void showPack_prompts(GameObject g)
    {
        NewSoundController.Static.Play_popUpin();
        comboPrompts.transform.FindChild(g.name).gameObject.SetActive(true);
        comboPrompts.transform.FindChild("prompt_trans").gameObject.SetActive(true);
    }

    

}
