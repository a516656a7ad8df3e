// The cupcake level scene ("newGamePlay") built the way it holds its objects, for the level jobs.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Base for the cupcake level tests. It builds the newGamePlay scene under the object names and
/// paths the level scripts look up, and keeps references to its main objects for assertions.
/// </summary>
public abstract class CupcakeTest : GameTest
{
	protected GameObject levelLoader, camera, panels, targetBoard, completed, failed, paused, puddingBuy, puddingBtn, blkBg, generator, dustbin, buyPanel;
	/// <summary>
	/// LLC and Data look up their component on each access, so after a rebuild they follow the
	/// newest objects.
	/// </summary>
	protected loadLevelsCupcake LLC { get { return levelLoader.GetComponent<loadLevelsCupcake>(); } }
	protected dataEntry_cupcake Data { get { return camera.GetComponent<dataEntry_cupcake>(); } }
	protected GameObject customerPrefab;

	/// <summary>
	/// One sprite object per ingredient and per ready cupcake, each named after its own sprite, all
	/// placed under cupCakeImages.
	/// </summary>
	static readonly string[] items = {
		"baseGreen", "basePink", "baseBlue", "baseFillGreen", "baseFillPink", "baseFillBlue", "creamWhite", "creamPink", "creamBlue",
		"fruitCherry", "fruitKiwi", "fruitBerry", "icingChoco", "icingMint", "icingLemon", "topingVoilet", "topingRed", "topingYellow",
		"ReadyToServe_1", "ReadyToServe_2", "ReadyToServe_3" };

	/// <summary>
	/// Child names of each order board. Board also gives fruit and toping pos1 and pos2 anchors.
	/// </summary>
	protected static readonly string[] boardParts = { "base", "Fill", "cream", "icing", "fruit", "toping", "item" };

	/// <summary>Builds the level scene for a cupcake level; the first frame wakes and starts it.</summary>
	protected void BuildLevel(int level, bool withCustomers = false)
	{
		// The activity context is saved before Host.Reset and put back afterwards, so the
		// signed-in state survives the reset.
		var activity = com.games.apps.main.MainPanelActivity.ctx;
		Host.Reset(Application.persistentDataPath, "newGamePlay");
		com.games.apps.main.MainPanelActivity.ctx = activity;
		level_cupcake.selected_level = level;
		// Rebuilds the scene on every later load of newGamePlay, so the reload and next buttons
		// find a complete scene again.
		Host.OnLoadLevel = name => { if (name == "newGamePlay") BuildScene(withCustomers); };
		EngineObject();
		BuildScene(withCustomers);
	}

	void BuildScene(bool withCustomers)
	{
		Sound();
		// The camera carries both the data component and the game controller.
		camera = Obj("Main Camera", null, typeof(dataEntry_cupcake), typeof(GaamePlayController));
		var images = Obj("cupCakeImages");
		foreach (string item in items) Obj(item, images).AddComponent<SpriteRenderer>().sprite = new Sprite { name = item };
		images.AddComponent<cupCakeImages>();

		panels = Obj("InGamePanels");
		// Six in-game panels and six goal boards, one for each target type. Panel and
		// CloseGoalBoard pick the one that matches dataEntry_cupcake.targetType.
		for (int i = 1; i <= 6; i++)
		{
			var p = Obj("InGamePanel" + i, panels);
			foreach (string label in new[] { "cash_img_current/target_value", "cash_img_current/current_cash", "time_img/mint", "time_img/sec",
				"customers_total/totalCustomer", "customers_total/remaingCustomer", "customers_left/totalLoss", "customers_left/currentLoss" })
				Obj(label, p, typeof(UILabel));
			p.SetActive(false);
		}
		targetBoard = Obj("TargetBoard");
		for (int i = 1; i <= 6; i++)
		{
			var t = Obj("Target_" + i, targetBoard, typeof(Animator));
			foreach (string label in new[] { "cash_prompt/target_value", "time_prompt/time_value", "cust_prompt/cust_value", "cust_loss/cust_loss_value" })
				Obj(label, t, typeof(UILabel));
			// OK buttons start hidden. The goal-board test expects one to appear after a delay.
			Obj("ok_btn", t).SetActive(false);
			t.SetActive(false);
		}
		completed = Obj("Window-Completed");
		foreach (string part in new[] { "prompt/star1", "prompt/star2", "prompt/star3", "prompt/replay", "prompt/next" }) Obj(part, completed);
		Obj("prompt/level_no", completed, typeof(UILabel));
		Obj("prompt/YourscoreValue", completed, typeof(UILabel));
		// Puts next at x 3 so the last-level test can check that replay moves to this position.
		completed.transform.Find("prompt/next").position = new Vector3(3, 0, 0);
		failed = Obj("Window-Failed");
		foreach (string part in new[] { "prompt/Target", "prompt/target6_fail" }) Obj(part, failed);
		Obj("prompt/level_no", failed, typeof(UILabel));
		Obj("prompt/TargetValue", failed, typeof(UILabel));
		paused = Obj("Window-Paused");
		Obj("black", paused);
		Obj("prompt/level_no", paused, typeof(UILabel));
		Obj("prompt/TargetValue", paused, typeof(UILabel));
		var tut = Obj("panel_tut");
		Obj("tut_welcome", tut).SetActive(false);
		Obj("tut_baseTap", tut).SetActive(false);
		foreach (string name in new[] { "pause_btn", "mint", "sec" }) Obj(name);
		foreach (string name in new[] { "level_no", "coins_fail", "lost_customer_fail" }) Obj(name, null, typeof(UILabel));
		Obj("0/baseGreen", null, typeof(BoxCollider), typeof(Animation));
		Obj("1/baseFillGreen", null, typeof(BoxCollider), typeof(Animation));

		puddingBuy = Obj("PuddingBuy_inGame");
		for (int i = 1; i <= 3; i++)
		{
			Obj("bg/Panel/ItemR" + i + "/quantity", puddingBuy, typeof(UILabel));
			Obj("bg/Panel/ItemR" + i + "/Lock", puddingBuy);
			Obj("bg/Panel/ItemR" + i + "/buy_btn", puddingBuy);
		}
		puddingBtn = Obj("PuddingBtn");
		blkBg = Obj("blk_bg");

		var slp = PromptPanels<showLevelPrompt_cupcake>();
		buyPanel = slp.gameObject;
		// Uses reflection to find every public UIPanel field of the prompt component and hides its
		// object, so no prompt is showing at start.
		foreach (var panel in slp.GetType().GetFields().Where(f => f.FieldType == typeof(UIPanel))) ((UIPanel)panel.GetValue(slp)).gameObject.SetActive(false);
		slp.total_coins = Obj("total_coins", null, typeof(UILabel));

		levelLoader = Obj("levelLoader", null, typeof(itemPrices_cupcake));
		var llc = levelLoader.AddComponent<loadLevelsCupcake>();
		llc.blk_bg = blkBg; llc.PuddingBuy_inGame = puddingBuy; llc.PuddingBtn = puddingBtn; llc.targetBoard = targetBoard;
		// Assigns the fields InGamePanel1 to InGamePanel6 by name through reflection. If a field
		// were renamed, GetField would return null and this line would throw.
		for (int i = 1; i <= 6; i++) typeof(loadLevelsCupcake).GetField("InGamePanel" + i).SetValue(llc, panels.transform.Find("InGamePanel" + i).gameObject);

		dustbin = Obj("dustbinCharges");
		// The dustbin charge text starts at 5.
		Obj("charge", dustbin).AddComponent<GUIText>().text = "5";
		dustbin.AddComponent<dusbin_charges_Cupcake>();

		if (withCustomers) Customers();
	}

	void Customers()
	{
		// Every seat is tagged "empty". Seats ending in _2 sit at x 3, those ending in _3 at x -3
		// and the rest at x 0, all at y 2; for example customer3_3 sits at (-3, 2, 0).
		foreach (string seat in new[] { "customer1_1", "customer2_1", "customer2_2", "customer3_1", "customer3_2", "customer3_3", "customer2", "customer3", "customer4" })
		{
			var s = Obj(seat);
			s.tag = "empty";
			s.transform.position = new Vector3(seat.EndsWith("_2") ? 3 : seat.EndsWith("_3") ? -3 : 0, 2, 0);
		}
		customerPrefab = CustomerPrefab();
		generator = new GameObject("customerGenerator");
		// All ten generator slots hold the same prefab.
		generator.AddComponent<customer_generatorCupcake>().custPrefabs = Enumerable.Repeat(customerPrefab, 10).ToArray();
	}

	/// <summary>A customer prefab as the scene holds it: order boards, payment, walking and standing figures.</summary>
	protected static GameObject CustomerPrefab()
	{
		var c = Host.MakePrefab(new GameObject("customerPrefab"));
		c.AddComponent<BoxCollider>();
		var script = c.AddComponent<CustomerScript>();
		var order = Obj("order", c);
		// Two order boards under order, each with hidden sprite parts.
		script.CustomerRequest_1 = Board("CustomerRequest_1", order);
		script.CustomerRequest_2 = Board("CustomerRequest_2", order);
		var payment = Obj("customerPayment", c, typeof(GUIText));
		// The payment is tagged "cash", and its tip text starts at 0.
		payment.tag = "cash";
		Obj("tip", payment, typeof(GUIText)).GetComponent<GUIText>().text = "0";
		payment.AddComponent<onCashClickCupcake>();
		// Each of the two figures gets a lips sprite renderer, which lipselected can swap between
		// the happy, sad and angry sprites.
		foreach (string figure in new[] { "customer", "customer2" }) Obj(figure + "/body_face/lips", c, typeof(SpriteRenderer));
		c.AddComponent<customersCupcake>();
		var lips = c.AddComponent<lipselected>();
		lips.happyLips = new Sprite { name = "happy" }; lips.sadLips = new Sprite { name = "sad" }; lips.angryLips = new Sprite { name = "angry" };
		return c;
	}

	static GameObject Board(string name, GameObject order)
	{
		var board = Obj(name, order);
		board.tag = "order";
		foreach (string part in boardParts)
		{
			var p = Obj(part, board);
			p.AddComponent<SpriteRenderer>().enabled = false;
			if (part == "fruit" || part == "toping") { Obj("pos1", p); Obj("pos2", p); }
		}
		return board;
	}

	/// <summary>Taps the goal board's OK and lets it close.</summary>
	protected void CloseGoalBoard()
	{
		// Finds the OK button on the current target type's board, presses targetOkBtn with it,
		// then runs 0.8 s so the board can close.
		var ok = targetBoard.transform.Find("Target_" + dataEntry_cupcake.targetType + "/ok_btn").gameObject;
		Host.Press(levelLoader, "targetOkBtn", ok);
		Host.Run(0.8f);
	}

	/// <summary>
	/// The in-game panel for the current target type.
	/// </summary>
	protected GameObject Panel { get { return panels.transform.Find("InGamePanel" + dataEntry_cupcake.targetType).gameObject; } }
}
