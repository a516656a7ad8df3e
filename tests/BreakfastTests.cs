/*
 * Drives the breakfast game's shop, in-level prompts, toaster and bread plates through the Host,
 * building each scene from named objects before its first frame. OpenStore, Prompts and Kitchen
 * create the objects and wiring the game's scripts use, then run one frame. The tests then press
 * handlers, click objects or advance time, and check PlayerPrefs, labels, active flags, sprite
 * names and sounds. Some tests set static flags or a price list on the game's classes to trigger a
 * finished purchase or fill price labels.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class BreakfastTests : GameTest
{
	GameObject storeObject, upgrades, items, bank, combos;
	Store_Manager store;

	/// <summary>
	/// Builds one shop card under path: a bar, a price label, a progress slider, a badge label, and
	/// an upgraded marker that starts inactive.
	/// </summary>
	static void Card(GameObject panel, string path)
	{
		Obj(path + "/Bar", panel);
		Obj(path + "/PriceTag/Price", panel, typeof(UILabel));
		Obj(path + "/Progress Bar", panel, typeof(UISlider));
		Obj(path + "/Badge/BadgeLabel", panel, typeof(UILabel));
		Obj(path + "/upgraded", panel).SetActive(false);
	}

	/// <summary>The main shop scene ("store"); the first frame starts it.</summary>
	void OpenStore()
	{
		Host.Reset(Application.persistentDataPath, "store");
		EngineObject();
		Sound();
		upgrades = Obj("Panel_Upgrades", null, typeof(UIWidget));
		// Four pages of four upgrade cards. Page_1/Sprite1 is the toaster card that Upgrade reads.
		for (int page = 1; page <= 4; page++)
			for (int card = 1; card <= 4; card++) Card(upgrades, "Scroll View/Container/Page_" + page + "/Sprite" + card);
		items = Obj("Panel_items", null, typeof(UIWidget));
		foreach (string item in new[] { "Page_1/buy coldDrink", "Page_1/buy cupcake", "Page_1/buy honey tea", "Page_1/buy lemon tea", "Page_1/buy red",
			"Page_1/buy salad", "Page_1/buy toster", "Page_1/buy yellow", "Page_2/buy cake", "Page_2/buy corn", "Page_2/buy gugiya", "Page_2/buy sandwitch", "Page_2/buy_plate" })
			Card(items, "Scroll View/Container/" + item);
		bank = Obj("Panel_Bank", null, typeof(UIWidget));
		// Six coin packs need only a price label. The tab test expects the sixth to read $9.
		for (int i = 1; i <= 6; i++) Obj("Scroll View/Container/Page_1/inApp_coinbuy" + i + "/PriceTag/Price", bank, typeof(UILabel));
		foreach (var panel in new[] { upgrades, items })
		{
			// The tab test moves this panel's clipOffset to x 1200 and, after a frame, expects the
			// left arrow shown and the right one hidden.
			panel.transform.Find("Scroll View").gameObject.AddComponent<UIPanel>();
			foreach (string arrow in new[] { "left_btn_", "right_btn_" }) Obj(arrow + (panel == items ? "items" : "upgrade"), panel);
		}
		combos = Obj("comboPrompts");
		foreach (string p in new[] { "pack1", "pack2", "pack3", "pack4", "prompt_trans" }) Obj(p, combos).SetActive(false);
		Obj("Total_cash", null, typeof(UILabel));
		Obj("Total_stars", null, typeof(UILabel));
		storeObject = new GameObject("storeManager");
		store = storeObject.AddComponent<Store_Manager>();
		store.Panel_Bank = bank; store.Panel_Upgrades = upgrades; store.Panel_items = items; store.nocoin_prompt = Obj("nocoin_prompt");
		store.comboPrompts = combos;
		// Each pack is the parent of an object made from the path packN/Label, so Label(pack,
		// "Label") reads its price.
		store.packs = Enumerable.Range(1, 4).Select(i => Obj("pack" + i + "/Label", null, typeof(UILabel)).transform.parent.gameObject).ToArray();
		store.widgets = new[] { upgrades, items, bank }.Select(p => p.GetComponent<UIWidget>()).ToArray();
		// One tab per panel, in the order upgrades, items, bank. The tab of the panel on show is
		// expected to be disabled.
		store.tabs = Enumerable.Range(0, 3).Select(i => Obj("tab" + i + "/Label", null, typeof(UILabel)).transform.parent.gameObject.AddComponent<UIButton>()).ToArray();
		Host.Frame();
	}

	void Press(string handler) { Host.Press(storeObject, handler); }
	string Upgrade(string part) { return Label(upgrades, "Scroll View/Container/Page_1/Sprite1/" + part); }
	string Item(string item, string part) { return Label(items, "Scroll View/Container/" + item + "/" + part); }

	[Fact]
	public void MainStore_UpgradesTheToaster()
	{
		// The prices run from $0 to $17, so each label shows which index it was read from;
		// packs[3] reads $3.
		StoreManagerScript.GooglePrice = Enumerable.Range(0, 18).Select(i => "$" + i).ToArray();
		PlayerPrefs.SetInt("Total_Cash", 999);
		// Two stars on each of the first five of fifty levels give the 10 stars expected on
		// Total_stars.
		PlayerPrefsX.SetIntArray("level_star_array", Enumerable.Range(0, 50).Select(i => i < 5 ? 2 : 0).ToArray());
		OpenStore();
		Assert.Equal("$3", Label(store.packs[3], "Label"));
		Assert.True(upgrades.activeSelf && !items.activeSelf && !bank.activeSelf);
		// At upgrade level 0 the upgrade costs 300 and the bar is at 0.2. After one upgrade, 999 -
		// 300 leaves 699, the price becomes 1000 and the bar reads 0.4.
		Assert.Equal("300", Upgrade("PriceTag/Price"));
		Assert.Equal(0.2f, upgrades.transform.Find("Scroll View/Container/Page_1/Sprite1/Progress Bar").GetComponent<UISlider>().value, 3);
		Assert.Equal("999", Label(GameObject.Find("Total_cash"), ""));
		Assert.Equal("10", Label(GameObject.Find("Total_stars"), ""));
		Press("upgrade_toaster");
		Assert.Equal(699, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(1, PlayerPrefs.GetInt("ToasterMachine_Upgrade_No"));
		Assert.Equal("1000", Upgrade("PriceTag/Price"));
		Assert.Equal(0.4f, upgrades.transform.Find("Scroll View/Container/Page_1/Sprite1/Progress Bar").GetComponent<UISlider>().value, 3);
		// With only 699 left, the 1000 upgrade is refused: the no-coin prompt opens and the cash
		// is unchanged.
		Press("upgrade_toaster");
		Assert.True(store.nocoin_prompt.activeSelf);
		Assert.Equal(699, PlayerPrefs.GetInt("Total_Cash"));
		// From level 3 with enough cash, one more press hides the price tag and shows the upgraded
		// marker.
		PlayerPrefs.SetInt("ToasterMachine_Upgrade_No", 3);
		PlayerPrefs.SetInt("Total_Cash", 9000);
		Press("upgrade_toaster");
		Assert.False(Active(upgrades, "Scroll View/Container/Page_1/Sprite1/PriceTag"));
		Assert.True(Active(upgrades, "Scroll View/Container/Page_1/Sprite1/upgraded"));
	}

	[Fact]
	public void MainStore_BuysMachinesPlatesAndItemsUpToTheirLimits()
	{
		PlayerPrefs.SetInt("Total_Cash", 20000);
		OpenStore();
		// ToggleWidgetB opens the items panel. The first toaster costs 1000 and the badge reads 2.
		// The next two cost 5000 together, leaving 14000 and a quantity of 3.
		Press("ToggleWidgetB");
		Press("buy_toaster");
		Assert.Equal(19000, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal("2", Item("Page_1/buy toster", "Badge/BadgeLabel"));
		Press("buy_toaster");
		Press("buy_toaster");
		Assert.Equal(3, PlayerPrefs.GetInt("ToasterMachine_quantity"));
		Assert.Equal(14000, PlayerPrefs.GetInt("Total_Cash"));
		Press("buy_plate");
		Assert.Equal(13500, PlayerPrefs.GetInt("Total_Cash"));
		// A plate costs 500. With breadPlate_Number set to 6, another press charges nothing.
		PlayerPrefs.SetInt("breadPlate_Number", 6);
		Press("buy_plate");
		Assert.Equal(13500, PlayerPrefs.GetInt("Total_Cash"));
		// The two cupcake presses charge 250 and then 89, the quantity reaches 18, and the label
		// then shows 89.
		Press("buy_cupCake");
		Press("buy_cupCake");
		Assert.Equal(13500 - 250 - 89, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(18, PlayerPrefs.GetInt("cupcake_quantity"));
		Assert.True(PlayerPrefsX.GetBool("isCupcakeBought"));
		Assert.Equal("89", Item("Page_1/buy cupcake", "PriceTag/Price"));
	}

	[Fact]
	public void MainStore_TabsArrowsAndPrompts()
	{
		StoreManagerScript.GooglePrice = Enumerable.Range(0, 18).Select(i => "$" + i).ToArray();
		OpenStore();
		Assert.False(store.tabs[0].isEnabled);
		Assert.False(Active(upgrades, "left_btn_upgrade"));
		Assert.True(Active(upgrades, "right_btn_upgrade"));
		upgrades.transform.Find("Scroll View").GetComponent<UIPanel>().clipOffset = new Vector2(1200, 0);
		Host.Frame();
		Assert.True(Active(upgrades, "left_btn_upgrade"));
		Assert.False(Active(upgrades, "right_btn_upgrade"));
		Press("ToggleWidgetC");
		Assert.True(bank.activeSelf && !upgrades.activeSelf);
		Assert.False(store.tabs[2].isEnabled);
		Assert.True(store.tabs[0].isEnabled);
		Assert.Equal("$9", Label(bank, "Scroll View/Container/Page_1/inApp_coinbuy6/PriceTag/Price"));
		Host.Press(storeObject, "showPack_prompts", Obj("pack2"));
		Assert.True(Active(combos, "pack2") && Active(combos, "prompt_trans"));
		Press("newclosePrompt");
		Assert.False(Active(combos, "pack2") || Active(combos, "prompt_trans"));
		// Escape and the back button both load home. The store is rebuilt in between because the
		// first press left the store scene.
		Host.PressKey(KeyCode.Escape);
		Assert.Equal("home", Application.loadedLevelName);
		OpenStore();
		Press("backbtn");
		Assert.Equal("home", Application.loadedLevelName);
	}

	[Fact]
	public void MainStore_PacksGrantWhenAPurchaseCompletes()
	{
		PlayerPrefs.SetInt("Total_Cash", 100);
		PlayerPrefs.SetInt("ActualCash", 400);
		OpenStore();
		// Setting isOnceUpdateValue together with a pack flag makes the following frames grant
		// that pack. The expected 500 is the 100 set here plus the 400 in ActualCash.
		StoreManagerScript.isOnceUpdateValue = StoreManagerScript.isPack1Bought = true;
		Host.Frame();
		Host.Frame();
		Assert.Equal(500, PlayerPrefs.GetInt("Total_Cash"));
		// Pack 1 raises the four machine upgrades to 4 and their quantities to 3, 3, 2 and 1, so
		// the toaster card shows as upgraded.
		Assert.Equal(new[] { 4, 4, 4, 4, 3, 3, 2, 1 }, new[] { "ToasterMachine_Upgrade_No", "HoneyTeaMachine_Upgrade_No", "LemonTeaMachine_Upgrade_No",
			"DrinkMachine_Upgrade_No", "ToasterMachine_quantity", "HoneyTeaMachine_quantity", "LemonTeaMachine_quantity", "DrinkMachine_quantity" }.Select(k => PlayerPrefs.GetInt(k)));
		Assert.True(Active(upgrades, "Scroll View/Container/Page_1/Sprite1/upgraded"));
		StoreManagerScript.isOnceUpdateValue = StoreManagerScript.isPack3Bought = true;
		Host.Frame();
		Assert.Equal(1000, PlayerPrefs.GetInt("sandwich_quantity"));
		Assert.True(PlayerPrefsX.GetBool("isCornBought"));
		StoreManagerScript.isOnceUpdateValue = StoreManagerScript.isPack4Bought = true;
		Host.Frame();
		string bought = PlayerPrefs.GetString("Pack4BuyingTime");
		Assert.True(PlayerPrefsX.GetBool("isPack4Bought"));
		// A second pack 4 purchase must leave Pack4BuyingTime as the first one set it.
		StoreManagerScript.isOnceUpdateValue = StoreManagerScript.isPack4Bought = true;
		Host.Frame();
		Assert.Equal(bought, PlayerPrefs.GetString("Pack4BuyingTime"));
	}

	GameObject prompts;

	/// <summary>
	/// Builds a prompt scene from PromptPanels and adds six coin labels under BuyCoins. The
	/// returned script's object is the one handlers are pressed on.
	/// </summary>
	showLevelPrompt Prompts(string scene)
	{
		Host.Reset(Application.persistentDataPath, scene);
		EngineObject();
		Sound();
		var slp = PromptPanels<showLevelPrompt>();
		prompts = slp.gameObject;
		for (int i = 1; i <= 6; i++) Obj("prompt/Page_1/InApp" + i + "/buy_btn/Label", slp.BuyCoins.gameObject, typeof(UILabel));
		Host.Frame();
		return slp;
	}

	[Fact]
	public void MainPrompts_ShowTheLevelPromptAndBuyCorn()
	{
		var slp = Prompts("home");
		// GameObject.Find skips inactive objects, so null here means these prompts are not showing
		// yet.
		Assert.Null(GameObject.Find("prompt_level8"));
		Assert.Null(GameObject.Find("prompt_exit"));
		slp.prompt_no = 8;
		slp.is_show_levelprompt = true;
		Host.Frame();
		Assert.NotNull(GameObject.Find("prompt_level8"));
		Assert.NotNull(GameObject.Find("prompt_trans"));
		Assert.Null(GameObject.Find("prompt_level3"));
		// Corn costs 1200: 1500 leaves 300, the quantity becomes 9 and mode1_new loads. Just over
		// a second later, GameNewDATA.txt is expected in the persistent data path.
		PlayerPrefs.SetInt("Total_Cash", 1500);
		Host.Press(prompts, "buy_corn");
		Assert.Equal(300, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(9, PlayerPrefs.GetInt("corn_quantity"));
		Assert.True(PlayerPrefsX.GetBool("isCornBought"));
		Assert.Equal("mode1_new", Application.loadedLevelName);
		Host.Run(1.1f);
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "GameNewDATA.txt")));
	}

	[Fact]
	public void MainPrompts_NoCoinsDispenserAndCoinStore()
	{
		StoreManagerScript.GooglePrice = Enumerable.Range(0, 18).Select(i => "$" + i).ToArray();
		var slp = Prompts("home");
		PlayerPrefs.SetInt("Total_Cash", 1000);
		// 1000 is short of the 1200 price, so the no-coin prompt opens and nothing is charged.
		Host.Press(prompts, "buy_corn");
		Assert.NotNull(GameObject.Find("prompt_nocoin"));
		Assert.Equal(1000, PlayerPrefs.GetInt("Total_Cash"));
		Host.Press(prompts, "buy_CoinsInAppStore");
		Assert.Equal("$9", Label(slp.BuyCoins.gameObject, "prompt/Page_1/InApp6/buy_btn/Label"));
		Assert.NotNull(GameObject.Find("BuyCoins"));
		// Of the two presses, only one buys: a single dispenser for 400 leaves 600 and a quantity
		// of 1.
		Host.Press(prompts, "buy_lemonTeaDispenser");
		Host.Press(prompts, "buy_lemonTeaDispenser");
		Assert.Equal(1, PlayerPrefs.GetInt("LemonTeaMachine_quantity"));
		Assert.Equal(600, PlayerPrefs.GetInt("Total_Cash"));
	}

	[Fact]
	public void MainPrompts_StoreEscapeAndQuit()
	{
		// home is rebuilt before each press because each earlier press changed the loaded level.
		// Escape from home loads main_home, and OnYesButtonClick sets Host.quit.
		Prompts("home");
		Host.Press(prompts, "storeBtn");
		Assert.Equal("store", Application.loadedLevelName);
		Prompts("home");
		Host.PressKey(KeyCode.Escape);
		Assert.Equal("main_home", Application.loadedLevelName);
		Prompts("home");
		Host.Press(prompts, "OnYesButtonClick");
		Assert.True(Host.quit);
	}

	GameObject toaster, plates, tutorial;
	toaster_functionality Toaster { get { return toaster.GetComponent<toaster_functionality>(); } }

	/// <summary>A breakfast level's toaster, its bin and the bread plate counter.</summary>
	void Kitchen(int plateCount = 1)
	{
		// plateCount is saved before the scripts start and sets how many plate slots can be
		// filled.
		PlayerPrefs.SetInt("breadPlate_Number", plateCount);
		Sound();
		var toasters = Obj("toasters");
		for (int t = 1; t <= 3; t++)
		{
			Obj("bread_burn" + t, toasters);
			for (int p = 1; p <= 6; p++) Obj("bread_ready_anim" + t + p, toasters);
		}
		toaster = Obj("toaster1", toasters, typeof(SpriteRenderer), typeof(AudioSource), typeof(BoxCollider));
		Obj("toaster_burn_anim", toaster).SetActive(false);
		toaster.tag = "empty";
		var script = toaster.AddComponent<toaster_functionality>();
		// Each Sprite field gets a sprite named after the field, so tests can check the shown
		// sprite by name. ready_toaster is the exception and is named toster_bread_ready.
		foreach (var f in typeof(toaster_functionality).GetFields().Where(f => f.FieldType == typeof(Sprite)))
			f.SetValue(script, new Sprite { name = f.Name == "ready_toaster" ? "toster_bread_ready" : f.Name });
		Obj("dustbinCharges/charge", Obj("dustBin", null, typeof(SpriteRenderer)), typeof(GUIText));
		tutorial = Obj("Panel_tutorial");
		foreach (string step in new[] { "tut_plateTap", "tut_breadTap", "tut_toastMaking", "tut_toastReady/chef", "tut_toastserve",
			"tut_burntoast_throw", "tut_burn_tapPlate", "tut_tea_throw" }) Obj(step, tutorial).SetActive(false);
		Obj("tut_toastReady/blkBg", tutorial, typeof(Animator));
		// The pause button and the bread generator's collider start off. The burn tutorial test
		// expects both to be back after the burnt toast is thrown.
		Obj("InGamePanel/pause_btn").SetActive(false);
		Obj("bread_Generator", null, typeof(BoxCollider)).GetComponent<BoxCollider>().enabled = false;
		plates = Obj("bread_plateGenerator", null, typeof(BoxCollider));
		var generator = plates.AddComponent<generate_breadPlates>();
		generator.breadPlate_P = Host.MakePrefab(Obj("breadPlate", null, typeof(SpriteRenderer)));
		generator.places = Enumerable.Range(1, 6).Select(i => Obj("plate_place" + i).transform).ToArray();
		Host.Frame();
	}

	string ToasterSprite { get { return toaster.GetComponent<SpriteRenderer>().sprite.name; } }

	[Fact]
	public void Toaster_ToastsAndServesToAFreePlate()
	{
		// With toaster_timer 3, the bread is still not ready at 3.9 seconds but is ready by 4.1.
		PlayerPrefs.SetInt("toaster_timer", 3);
		PlayerPrefs.SetInt("toaster_destroyTimer", 10);
		Kitchen();
		Host.Click(plates);
		toaster.tag = "filled";
		Host.Run(3.9f);
		Assert.False(Toaster.isBreadReady);
		Host.Run(0.2f);
		Assert.Equal("toster_bread_ready", ToasterSprite);
		Assert.Equal("foodReady", LastSound().name);
		// Clicking the ready toaster tags the plate order+toast at once. The toast sprite appears
		// between 0.2 and 0.3 seconds later, and the toaster returns to empty.
		Host.Click(toaster);
		Assert.Equal("order+toast", generate_breadPlates.omlatePlate1.tag);
		Host.Run(0.2f);
		Assert.NotEqual("plate_toast", generate_breadPlates.omlatePlate1.GetComponent<SpriteRenderer>().sprite?.name);
		Host.Run(0.1f);
		Assert.Equal("plate_toast", generate_breadPlates.omlatePlate1.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("empty", toaster.tag);
		Assert.Equal("empty_toaster", ToasterSprite);
	}

	[Fact]
	public void Toaster_BurnsAndIsThrownAway()
	{
		// With no toaster_timer set, the bread is ready within 1.1 seconds. The click then leaves
		// the ready sprite, and with toaster_destroyTimer 2 the bread burns within 3 more seconds.
		PlayerPrefs.SetInt("toaster_destroyTimer", 2);
		Kitchen();
		toaster.tag = "filled";
		Host.Run(1.1f);
		Assert.True(Toaster.isBreadReady);
		Host.Click(toaster);
		Assert.Equal("toster_bread_ready", ToasterSprite);
		Host.Run(3f);
		Assert.True(Toaster.isBreadBurn);
		Assert.Equal("burn_toaster", ToasterSprite);
		Assert.True(Active(toaster, "toaster_burn_anim"));
		Assert.Equal("foodBurn", LastSound().name);
		// Throwing the burnt toast empties the toaster and shows bread_burn1. The bin is open at
		// 0.45 seconds, closed by 0.55, and its charge label reads 5.
		Host.Click(toaster);
		Assert.Equal("empty", toaster.tag);
		Assert.True(GameObject.Find("bread_burn1") != null);
		Host.Run(0.45f);
		Assert.Equal("dustbin_open", GameObject.Find("dustBin").GetComponent<SpriteRenderer>().sprite.name);
		Host.Run(0.1f);
		Assert.Equal("dustbin_close", GameObject.Find("dustBin").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("5", GameObject.Find("dustBin/dustbinCharges/charge").GetComponent<GUIText>().text);
		Assert.True(manager.isDustbinAnim);
	}

	[Fact]
	public void Toaster_HoldsWhileTheStoreIsOpenAndStopsAtLevelEnd()
	{
		PlayerPrefs.SetInt("toaster_timer", 2);
		PlayerPrefs.SetInt("toaster_destroyTimer", 10);
		Kitchen();
		// While the static store-open flag is set, 5 seconds pass with no toast. Once it is
		// cleared, the toast is ready 3.1 seconds later. After the reset, the level-complete flag
		// keeps it from finishing.
		loadLevels.isStoreOpenInGamePlay = true;
		toaster.tag = "filled";
		Host.Run(5f);
		Assert.False(Toaster.isBreadReady);
		loadLevels.isStoreOpenInGamePlay = false;
		Host.Run(3.1f);
		Assert.True(Toaster.isBreadReady);
		Host.Reset(Application.persistentDataPath, "mode1_new");
		Kitchen();
		toaster.tag = "filled";
		loadLevels.isLevelComplete = true;
		Host.Run(3f);
		Assert.False(Toaster.isBreadReady);
	}

	[Fact]
	public void Toaster_TutorialPromptsAndTheBurnTutorial()
	{
		PlayerPrefsX.SetBool("isTutorial", true);
		Kitchen();
		toaster.tag = "filled";
		Host.Run(1.1f);
		Assert.True(Active(tutorial, "tut_toastReady"));
		Host.Click(plates);
		Host.Click(toaster);
		Host.Run(0.3f);
		Assert.True(Active(tutorial, "tut_toastserve"));
		Assert.False(Active(tutorial, "tut_toastReady"));

		PlayerPrefsX.SetBool("isTutorial", false);
		PlayerPrefsX.SetBool("isbreadBurnTutorial", true);
		// The burn tutorial uses timer 9 and destroyTimer 6: the bread is ready by 4.1 seconds and
		// burnt, with its tutorial step shown, 4 seconds after that.
		PlayerPrefs.SetInt("toaster_timer", 9);
		PlayerPrefs.SetInt("toaster_destroyTimer", 6);
		Host.Reset(Application.persistentDataPath, "mode1_new");
		Kitchen();
		toaster.tag = "filled";
		Host.Run(4.1f);
		Assert.True(Toaster.isBreadReady);
		Host.Run(4f);
		Assert.True(Active(tutorial, "tut_burntoast_throw"));
		Host.Click(toaster);
		Assert.False(PlayerPrefsX.GetBool("isbreadBurnTutorial"));
		Assert.True(GameObject.Find("bread_Generator").GetComponent<BoxCollider>().enabled);
		// Find sees only active objects, so this shows the pause button hidden by Kitchen is
		// active again.
		Assert.NotNull(GameObject.Find("InGamePanel/pause_btn"));
	}

	[Fact]
	public void BreadPlates_FillTheOwnedSlots()
	{
		// Two owned slots: two clicks fill them with empty plates, and a third fills nothing and
		// plays invalidItemTouch.
		Kitchen(2);
		Host.Click(plates);
		Host.Click(plates);
		Assert.Equal(new[] { "empty", "empty" }, new[] { generate_breadPlates.omlatePlate1.tag, generate_breadPlates.omlatePlate2.tag });
		Assert.Equal("platePlacing", LastSound().name);
		Host.Click(plates);
		Assert.Null(generate_breadPlates.omlatePlate3);
		Assert.Equal("invalidItemTouch", LastSound().name);
		var first = generate_breadPlates.omlatePlate1;
		// Destroying the first plate frees its slot, so after a frame the next click puts a new
		// plate in slot 1.
		UnityEngine.Object.Destroy(first);
		Host.Frame();
		Host.Click(plates);
		Assert.NotNull(generate_breadPlates.omlatePlate1);
		Assert.True(first != generate_breadPlates.omlatePlate1);
	}
}
