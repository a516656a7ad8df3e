/*
 * Exercises the cupcake shop scene and the level prompts built over the home scene. Each test
 * builds the scene's named objects, presses handlers on the store or prompt object, and then reads
 * PlayerPrefs and labels. OpenStore saves the unlocked-level array before building, so
 * store_cupcake's first frame sets locks and prices from it. Each purchase handler spends
 * Total_Cash and raises a saved count or tier. Static flags on StoreManagerScript mark a completed
 * in-app purchase, and the store grants the matching pack on its following frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CupcakeStoreTests : GameTest
{
	/// <summary>
	/// Rows whose locks fill store.all_lock in this order. With 10 levels unlocked, the first four
	/// are expected to be open and the rest to have their buy buttons hidden.
	/// </summary>
	static readonly string[] lockedItems = { "Itemc1", "ItemI1", "Itemb2", "Itemf1", "Itemt1", "Itembf2", "ItemI2", "Itemf2", "ItemR1", "Itemt2",
		"Itemb3", "Itemc2", "ItemR2", "Itembf3", "ItemI3", "Itemf3", "ItemR3", "Itemc3", "Itemt3" };
	/// <summary>
	/// Upgrade rows. lockedUpgrades lists the ones whose locks go into store.allUpdate_lock.
	/// </summary>
	static readonly string[] upgrades = { "Itembase_update", "Itembf_update", "ItemC_update", "ItemI_update", "Itemt1_update", "Itemf1_update",
		"ItemR1_update", "ItemR2_update", "ItemR3_update" };
	static readonly string[] lockedUpgrades = { "ItemC_update", "ItemI_update", "Itemf1_update", "Itemt1_update", "ItemR1_update", "ItemR2_update", "ItemR3_update" };

	GameObject storeObject, itemBuy, itemUpgrade, shop, combos;
	store_cupcake store;

	static GameObject Row(string name, GameObject parent)
	{
		var row = Obj(name, parent);
		Obj("lock", row);
		Obj("buy_btn/icon/amount", row, typeof(UILabel));
		Obj("bought", row).SetActive(false);
		Obj("quantity", row, typeof(UILabel));
		Obj("infinity", row).SetActive(false);
		foreach (string fill in new[] { "fill1", "fill2", "fill3" }) Obj(fill, row).SetActive(false);
		return row;
	}

	/// <summary>The cupcake shop scene ("storeCupcake") with the given unlocked levels; the first frame starts it.</summary>
	void OpenStore(int unlocked)
	{
		// Levels below unlocked are saved as 1 in the 60-entry array; with 10, indexes 0 to 9 are
		// unlocked.
		PlayerPrefsX.SetIntArray("Level_no_arrayCupcake", Enumerable.Range(0, 60).Select(i => i < unlocked ? 1 : 0).ToArray());
		Host.Reset(Application.persistentDataPath, "storeCupcake");
		EngineObject();
		Sound();
		Obj("sry_panel");
		itemBuy = Obj("Panel_itemBuy");
		foreach (string row in lockedItems.Concat(new[] { "ItemSave" })) Row(row, itemBuy);
		itemUpgrade = Obj("Panel_itemUpgrade");
		foreach (string row in upgrades) Row(row, itemUpgrade);
		shop = Obj("Panel_shop");
		for (int i = 1; i <= 6; i++) Obj("Scroll View/UIGrid/InApp" + i + "/buy_btn/Label", shop, typeof(UILabel));
		foreach (string tab in new[] { "foodBuy_btn", "foodUpdate_btn", "shop_btn" }) Obj(tab, null, typeof(UI2DSprite));
		combos = Obj("comboPack_prompts");
		for (int i = 1; i <= 5; i++) Obj("combo" + i + "/prompt/buyBtn/Label", combos, typeof(UILabel)).transform.parent.parent.parent.gameObject.SetActive(false);
		storeObject = new GameObject("storeManager");
		store = storeObject.AddComponent<store_cupcake>();
		store.total_stars = Obj("total_stars", null, typeof(UILabel));
		store.total_coins = Obj("total_coins", null, typeof(UILabel));
		store.comboPack_prompts = combos;
		// The lock arrays keep the order of lockedItems and lockedUpgrades.
		store.all_lock = lockedItems.Select(r => itemBuy.transform.Find(r + "/lock").gameObject).ToArray();
		store.allUpdate_lock = lockedUpgrades.Select(r => itemUpgrade.transform.Find(r + "/lock").gameObject).ToArray();
		store.packs = Enumerable.Range(1, 4).Select(i => Obj("pack" + i + "/Label", null, typeof(UILabel)).transform.parent.gameObject).ToArray();
		store.shopPressed = new Sprite { name = "shopPressed" };
		Host.Frame();
	}

	static string Price(GameObject panel, string row) { return Label(panel, row + "/buy_btn/icon/amount"); }

	void Press(string handler) { Host.Press(storeObject, handler); }

	[Fact]
	public void Store_ShowsTheShopAndBuysAnItem()
	{
		// Store prices are set to "$0" through "$17", so pack 3 (index 2) reads "$2".
		StoreManagerScript.GooglePrice = Enumerable.Range(0, 18).Select(i => "$" + i).ToArray();
		PlayerPrefs.SetInt("Total_Cash", 1000);
		// Four levels with three stars each give the 12 stars shown.
		PlayerPrefsX.SetIntArray("Level_star_arrayCupcake", Enumerable.Range(0, 60).Select(i => i < 4 ? 3 : 0).ToArray());
		OpenStore(10);
		Assert.Equal("1000", Label(store.total_coins, ""));
		Assert.Equal("12", Label(store.total_stars, ""));
		Assert.Equal("$2", Label(store.packs[2], "Label"));
		// First-time booster prices are 1200, 1500 and 2500.
		Assert.Equal(new[] { "1200", "1500", "2500" }, new[] { "ItemR1", "ItemR2", "ItemR3" }.Select(r => Price(itemBuy, r)));
		Assert.All(lockedItems.Take(4), r => Assert.False(Active(itemBuy, r + "/lock")));
		Assert.All(lockedItems.Skip(4), r => Assert.False(Active(itemBuy, r + "/buy_btn")));
		Assert.All(lockedUpgrades.Take(3), r => Assert.False(Active(itemUpgrade, r + "/lock")));
		Assert.All(lockedUpgrades.Skip(3), r => Assert.False(Active(itemUpgrade, r + "/buy_btn")));
		Assert.False(itemUpgrade.activeSelf);

		// The first cream costs 900, so 1000 becomes 100. buy_c3 is refused while only c1 is
		// owned, even with 10000 cash, and buy_c2 raises the count to 2.
		Press("buy_c1");
		Assert.Equal(100, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(1, PlayerPrefs.GetInt("creamBuyCount"));
		Assert.True(Active(itemBuy, "Itemc1/bought"));
		Assert.False(Active(itemBuy, "Itemc1/buy_btn"));
		Assert.Equal("100", Label(store.total_coins, ""));
		PlayerPrefs.SetInt("Total_Cash", 10000);
		Press("buy_c3");
		Assert.Equal(1, PlayerPrefs.GetInt("creamBuyCount"));
		Assert.Equal(10000, PlayerPrefs.GetInt("Total_Cash"));
		Press("buy_c2");
		Assert.Equal(2, PlayerPrefs.GetInt("creamBuyCount"));
	}

	[Fact]
	public void Store_ShortOfCoinsOpensTheSorryPanel()
	{
		// 800 is short of the first cream's 900, so the sorry panel opens and nothing is spent.
		PlayerPrefs.SetInt("Total_Cash", 800);
		OpenStore(10);
		Press("buy_c1");
		Assert.True(GameObject.Find("sry_panel") != null);
		Assert.Equal(800, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(0, PlayerPrefs.GetInt("creamBuyCount"));
	}

	[Fact]
	public void Boosters_CostMoreTheFirstTimeAndRaiseTheTier()
	{
		PlayerPrefs.SetInt("Total_Cash", 10000);
		PlayerPrefs.SetInt("PuddingBuyCount", 2);
		OpenStore(40);
		// The first sweet balls cost 1200 and the second 110, so 10000 - 1310 = 8690, and the two
		// buys give 20 balls. Sweet balls leave the tier at 2, while color candy raises it to 3.
		Press("buy_sweetBalls");
		Press("buy_sweetBalls");
		Assert.Equal(10000 - 1200 - 110, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(20, PlayerPrefs.GetInt("sweetBallCount_cupcake"));
		Assert.Equal("20", Label(itemBuy, "ItemR1/quantity"));
		Assert.Equal(2, PlayerPrefs.GetInt("PuddingBuyCount"));
		Press("buy_colorCandy");
		Assert.Equal(3, PlayerPrefs.GetInt("PuddingBuyCount"));
		OpenStore(40);
		// After reopening, the sweet balls and color candy rows show their repeat prices of 110
		// and 160.
		Assert.Equal(new[] { "110", "1500", "160" }, new[] { "ItemR1", "ItemR2", "ItemR3" }.Select(r => Price(itemBuy, r)));
	}

	[Fact]
	public void SavingPots_StopAtThree()
	{
		PlayerPrefs.SetInt("Total_Cash", 10000);
		// The count starts at 1. Two buys at 1700 reach the limit of 3, and the third is refused.
		PlayerPrefs.SetInt("savinPotCount", 1);
		OpenStore(10);
		Press("buy_saver");
		Press("buy_saver");
		Press("buy_saver");
		Assert.Equal(3, PlayerPrefs.GetInt("savinPotCount"));
		Assert.Equal(10000 - 2 * 1700, PlayerPrefs.GetInt("Total_Cash"));
		Assert.True(Active(itemBuy, "ItemSave/bought"));
	}

	[Fact]
	public void Upgrades_GoThroughThreeTiers()
	{
		PlayerPrefs.SetInt("Total_Cash", 20000);
		OpenStore(10);
		Press("itemUpgrade_btn");
		// Cream upgrade tiers cost 1500, 3500 and 6000. A fourth press changes nothing, so 20000 -
		// 11000 = 9000 remains.
		Assert.Equal("1500", Price(itemUpgrade, "ItemC_update"));
		Press("upgrade_cream");
		Assert.Equal("3500", Price(itemUpgrade, "ItemC_update"));
		Assert.True(Active(itemUpgrade, "ItemC_update/fill1"));
		Press("upgrade_cream");
		Press("upgrade_cream");
		Press("upgrade_cream");
		Assert.Equal(3, PlayerPrefs.GetInt("cream_upgradeNo"));
		Assert.Equal(20000 - 1500 - 3500 - 6000, PlayerPrefs.GetInt("Total_Cash"));
		Assert.True(Active(itemUpgrade, "ItemC_update/fill3"));
		Assert.True(Active(itemUpgrade, "ItemC_update/bought"));
	}

	[Fact]
	public void Tabs_SwitchPanelsAndPrompts()
	{
		// InApp6 is expected to read "$9".
		StoreManagerScript.GooglePrice = Enumerable.Range(0, 18).Select(i => "$" + i).ToArray();
		OpenStore(10);
		Press("itemUpgrade_btn");
		Assert.True(itemUpgrade.activeSelf && !itemBuy.activeSelf);
		// sryBuyBtn opens the shop panel and gives the shop tab its pressed sprite.
		Press("sryBuyBtn");
		Assert.True(shop.activeSelf && !itemUpgrade.activeSelf);
		Assert.Equal("$9", Label(shop, "Scroll View/UIGrid/InApp6/buy_btn/Label"));
		Assert.Equal("shopPressed", GameObject.Find("shop_btn").GetComponent<UI2DSprite>().sprite2D.name);
		Press("itemBuy_btn");
		Assert.True(itemBuy.activeSelf && !shop.activeSelf);
		Press("combo2_btn");
		Assert.True(Active(combos, "combo2"));
		Press("sry_cancelBtn");
		Assert.False(Active(combos, "combo2"));
		// crossBtn_store is pressed with a cross object as sender and returns to the home scene.
		Host.Press(storeObject, "crossBtn_store", Obj("cross"));
		Assert.Equal("home_cupcake", Application.loadedLevelName);
	}

	[Fact]
	public void Packs_GrantWhenAPurchaseCompletes()
	{
		PlayerPrefs.SetInt("Total_Cash", 50);
		PlayerPrefs.SetInt("ActualCash", 300);
		OpenStore(10);
		// The pack flag and isOnceUpdateValue are both set. After two frames, pack 1 has moved
		// ActualCash into Total_Cash (50 + 300 = 350) and granted 3 icings and 10 cookies.
		StoreManagerScript.isOnceUpdateValue = StoreManagerScript.isPack1Bought_cupcake = true;
		Host.Frame();
		Host.Frame();
		Assert.Equal(350, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(0, PlayerPrefs.GetInt("ActualCash"));
		Assert.Equal(3, PlayerPrefs.GetInt("icingBuyCount"));
		Assert.Equal(10, PlayerPrefs.GetInt("cookieCount_cupcake"));
		// Pack 2 sets the third booster's upgrade to 3 and marks its row bought, while the upgrade
		// panel stays hidden.
		StoreManagerScript.isOnceUpdateValue = StoreManagerScript.isPack2Bought_cupcake = true;
		Host.Frame();
		Assert.Equal(3, PlayerPrefs.GetInt("Pudding3_upgradeNo"));
		Assert.True(Active(itemUpgrade, "ItemR3_update/bought"));
		Assert.False(itemUpgrade.activeSelf);
		// Pack 4 grants unlimited boosters and 10 more cookies, for 20.
		StoreManagerScript.isOnceUpdateValue = StoreManagerScript.isPack4Bought_cupcake = true;
		Host.Frame();
		Assert.True(PlayerPrefsX.GetBool("unlimitedPudding"));
		Assert.Equal(20, PlayerPrefs.GetInt("cookieCount_cupcake"));
		// Pack 5 marks pack 4 as bought and saves a buying time. A second pack 5 leaves that time
		// unchanged.
		StoreManagerScript.isOnceUpdateValue = StoreManagerScript.isPack5Bought = true;
		Host.Frame();
		string bought = PlayerPrefs.GetString("Pack4BuyingTime");
		Assert.True(PlayerPrefsX.GetBool("isPack4Bought"));
		StoreManagerScript.isOnceUpdateValue = StoreManagerScript.isPack5Bought = true;
		Host.Frame();
		Assert.Equal(bought, PlayerPrefs.GetString("Pack4BuyingTime"));
	}

	GameObject prompts;
	/// <summary>
	/// Resets into the given scene and builds only the level prompt panels and the coin label
	/// before the first frame.
	/// </summary>
	showLevelPrompt_cupcake Prompts(string scene)
	{
		Host.Reset(Application.persistentDataPath, scene);
		Sound();
		var slp = PromptPanels<showLevelPrompt_cupcake>();
		prompts = slp.gameObject;
		slp.total_coins = Obj("total_coins", null, typeof(UILabel));
		Host.Frame();
		return slp;
	}

	[Fact]
	public void LevelPrompts_ShowOnePromptAndBuyTheUpgrade()
	{
		var slp = Prompts("home_cupcake");
		Assert.Null(GameObject.Find("prompt_exit"));
		// Prompt 7 shows prompt_level7 over prompt_trans, shows no other level prompt, and clears
		// the request flag.
		slp.prompt_no = 7;
		slp.is_show_levelprompt = true;
		Host.Frame();
		Assert.NotNull(GameObject.Find("prompt_level7"));
		Assert.NotNull(GameObject.Find("prompt_trans"));
		Assert.Null(GameObject.Find("prompt_level9"));
		Assert.False(slp.is_show_levelprompt);
		PlayerPrefs.SetInt("Total_Cash", 1000);
		var coins = slp.total_coins.GetComponent<UILabel>();
		// Buying the first cream from the prompt costs 900, updates the coin label and loads the
		// level scene.
		Host.Press(prompts, "buy_c1");
		Assert.Equal(100, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal("100", coins.text);
		Assert.Equal(1, PlayerPrefs.GetInt("creamBuyCount"));
		Assert.Equal("newGamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void LevelPrompts_NoPanelForAnEvenLevelAndNoCoins()
	{
		var slp = Prompts("home_cupcake");
		// Prompt 4 shows no panel. With 800 coins the purchase is refused, and the no-coin prompt
		// opens over prompt_trans.
		slp.prompt_no = 4;
		slp.is_show_levelprompt = true;
		Host.Frame();
		Assert.Null(GameObject.Find("prompt_trans"));
		PlayerPrefs.SetInt("Total_Cash", 800);
		Host.Press(prompts, "buy_c1");
		Assert.NotNull(GameObject.Find("prompt_nocoin"));
		Assert.NotNull(GameObject.Find("prompt_trans"));
		Assert.Equal(800, PlayerPrefs.GetInt("Total_Cash"));
	}

	[Fact]
	public void LevelPrompts_BoostersRaiseTheTier()
	{
		PlayerPrefs.SetInt("Total_Cash", 10000);
		// Each buy runs in a newly reset prompt scene. The three boosters give 10 each and raise
		// the tier to 3, costing 1200 + 1500 + 2500.
		foreach (var buy in new[] { "buy_sweetBalls", "buy_cookie", "buy_colorCandy" })
		{
			Prompts("home_cupcake");
			Host.Press(prompts, buy);
		}
		Assert.Equal(new[] { 10, 10, 10, 3 }, new[] { "sweetBallCount_cupcake", "cookieCount_cupcake", "colorcandyCount_cupcake", "PuddingBuyCount" }.Select(k => PlayerPrefs.GetInt(k)));
		Assert.Equal(10000 - 1200 - 1500 - 2500, PlayerPrefs.GetInt("Total_Cash"));
	}

	[Fact]
	public void LevelPrompts_CoinStoreStoreEscapeAndQuit()
	{
		Prompts("home_cupcake");
		// The coin store opens BuyCoins, Escape goes to main_home, storeBtn loads the store, and
		// OnYesButtonClick quits.
		Host.Press(prompts, "buy_CoinsInAppStore");
		Assert.NotNull(GameObject.Find("BuyCoins"));
		Host.PressKey(KeyCode.Escape);
		Assert.Equal("main_home", Application.loadedLevelName);
		Prompts("home_cupcake");
		Host.Press(prompts, "storeBtn");
		Assert.Equal("storeCupcake", Application.loadedLevelName);
		Prompts("home_cupcake");
		Host.Press(prompts, "OnYesButtonClick");
		Assert.True(Host.quit);
	}
}
