/*
 * Exercises the cupcake level's customers end to end: arrival, seating, orders drawn on request
 * boards, payment, patience, leaving at level end, cash collection and the bin fee. Each test
 * drives the game through the Host clock and frames and nudges state the way play would, mostly by
 * retagging seats and request boards or setting the static flags the game reads. It then checks
 * scene objects, static counters and PlayerPrefs. The private helpers build on each other: Start
 * builds a level, Arrived and Start2ItemCustomer queue an order and wait for a seated customer,
 * and Paid serves that order to get its payment object.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class CustomerTests : CupcakeTest
{
	static GameObject Seat(string name) { return GameObject.Find(name); }
	/// <summary>
	/// Payment objects are tagged "cash" and named after their seat number, so "1" finds the first
	/// seat's payment. FirstOrDefault gives null when none is on screen, which
	/// Settle_PatienceRunsOutInTwentySecondsAsALoss relies on.
	/// </summary>
	static GameObject Payment(string seat) { return GameObject.FindGameObjectsWithTag("cash").FirstOrDefault(g => g.name == seat); }
	static GameObject Board(GameObject customer, int n)
	{
		var script = customer.GetComponent<CustomerScript>();
		// Any n other than 1 selects the second board.
		return n == 1 ? script.CustomerRequest_1 : script.CustomerRequest_2;
	}

	/// <summary>
	/// The prefs are written before BuildLevel so they are in place when the level is built. The
	/// 2.5 s run lets the level get going before the goal board is closed.
	/// </summary>
	void Start(int level, bool tutorial = false)
	{
		PlayerPrefsX.SetBool("isTutorial_cupcake", tutorial);
		PlayerPrefs.SetInt("baseBuyCount", 1);
		PlayerPrefs.SetInt("baseFillBuyCount", 1);
		BuildLevel(level, true);
		Host.Run(2.5f);
		CloseGoalBoard();
	}

	/// <summary>Starts a level and waits for its first customer to stand at the counter with a one-item order.</summary>
	GameObject Arrived(int level)
	{
		Start(level);
		// Inserting at index 0 puts the order count and item number ahead of any queued entries,
		// so the next customer takes them.
		Data.custOrderNO.Insert(0, 1);
		Data.custItemNO.Insert(0, 1);
		Host.Run(3f);
		return GameObject.Find("customer_1");
	}

	[Fact]
	public void Customers_ArriveOrderLeaveAndAreReplaced()
	{
		Start(1);
		// Right after Start no customer exists. The first appears within 0.7 s, more than 13.5
		// units from the centre on one side.
		Assert.Null(GameObject.Find("customer_1"));
		Host.Run(0.7f);
		var customer = GameObject.Find("customer_1");
		float startX = customer.transform.position.x;
		Assert.True(Math.Abs(startX) > 13.5f);
		Host.Run(1f);
		// One second later it is between 4.5 and 5.5 units out. After another second it sits
		// exactly on seat customer1_1, with its order bubble and the first body variant showing.
		Assert.InRange(Math.Abs(customer.transform.position.x), 4.5f, 5.5f);
		Host.Run(1f);
		Assert.Equal(Seat("customer1_1").transform.position, customer.transform.position);
		Assert.True(customer.transform.Find("order").gameObject.activeSelf);
		Assert.True(customer.transform.Find("customer").gameObject.activeSelf);
		Assert.False(customer.transform.Find("customer2").gameObject.activeSelf);
		// Retagging the seat "customerDone" sends the customer off. Multiplying by the sign of
		// startX checks that it leaves on the side opposite to where it came in.
		Seat("customer1_1").tag = "customerDone";
		Host.Run(1f);
		Assert.InRange(customer.transform.position.x * Math.Sign(startX), -13.5f, -12.5f);
		// Tagging the seat "empty" frees it, and within 0.2 s the old customer is destroyed.
		Seat("customer1_1").tag = "empty";
		Host.Run(0.2f);
		// Unity's overloaded == reports a destroyed object as null, which Assert.Null on the stale
		// reference would not see.
		Assert.True(customer == null);
		Host.Run(1f);
		Assert.NotNull(GameObject.Find("customer_1"));
		// A second customer is generated into the freed seat within a second, so the total counter
		// reads 2.
		Assert.Equal(2, customer_generatorCupcake.total_customer_generated);
	}

	[Fact]
	public void Customers_FillTwoSeatsFromLevelThreeAndThreeFromLevelEight()
	{
		Start(3);
		Host.Run(8f);
		// Level 3 uses the two-seat set customer2_* and level 8 the three-seat set customer3_*.
		// The longer run gives the third seat time to fill.
		Assert.Equal(new[] { "filled", "filled" }, new[] { Seat("customer2_1").tag, Seat("customer2_2").tag });
		Start(8);
		Host.Run(17f);
		Assert.Equal(new[] { "filled", "filled", "filled" }, new[] { "customer3_1", "customer3_2", "customer3_3" }.Select(s => Seat(s).tag));
		Assert.NotNull(GameObject.Find("customer_3"));
	}

	[Fact]
	public void Customers_NoMoreThanTheLevelsCustomersAWave()
	{
		Start(4);
		// With totalCustomers capped at 1 after the start, emptying the only customer's seat must
		// bring no replacement.
		manager.totalCustomers = 1;
		Host.Run(6f);
		Seat("customer2_1").tag = "empty";
		Host.Run(5f);
		Assert.Null(GameObject.Find("customer_1"));
		Assert.Null(GameObject.Find("customer_2"));
		Assert.Equal(1, customer_generatorCupcake.total_customer_generated);
	}

	[Fact]
	public void Customers_FirstArrivalOfTheTutorialShowsTheTapHint()
	{
		Start(1, true);
		// Host.Press calls the named handler on the object; here it dismisses the welcome step so
		// the tutorial's first arrival can follow.
		Host.Press(levelLoader, "hide_welcomeTut");
		Host.Run(3.5f);
		Assert.True(GameObject.Find("panel_tut/tut_baseTap") != null);
		Assert.True(loadLevelsCupcake.isStoreOpenInGamePlay);
		// After that arrival the test expects the tap hint, the store-open flag and the green
		// base's collider all set.
		Assert.True(GameObject.Find("0/baseGreen").GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void Customers_GoAtLevelEnd()
	{
		var customer = Arrived(1);
		// Setting isLevelComplete removes an already seated customer within 1.1 s, and no new one
		// arrives in the next 3 s.
		loadLevelsCupcake.isLevelComplete = true;
		Host.Run(1.1f);
		Assert.True(customer == null);
		Host.Run(3f);
		Assert.Null(GameObject.Find("customer_1"));
	}

	[Fact]
	public void Orders_AreDrawnOnTheRequestBoards()
	{
		var customer = Arrived(1);
		var board = Board(customer, 1);
		// Item 1 yields this board name. Child 0 draws the base sprite, child 1 is enabled and
		// child 2 is not.
		Assert.Equal("baseGreen_baseFillGreen_cream_icing_fruit_toping_", board.name);
		Assert.Equal("baseGreen", board.transform.GetChild(0).GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(board.transform.GetChild(1).GetComponent<SpriteRenderer>().enabled);
		Assert.False(board.transform.GetChild(2).GetComponent<SpriteRenderer>().enabled);
		// With a one-item order the second board already carries "ordered", the tag
		// Settle_AllServedPaysByTheItemPrices puts on a served board, so only the first board
		// needs serving.
		Assert.Equal("ordered", Board(customer, 2).tag);
	}

	/// <summary>
	/// A bare customer made from the prefab rather than by the generator. The first frame lets the
	/// built level start, and the second lets the new instance run its start-up before orders are
	/// assigned by hand.
	/// </summary>
	GameObject FreshCustomer()
	{
		BuildLevel(1);
		Host.Frame();
		var customer = (GameObject)UnityEngine.Object.Instantiate(CustomerPrefab());
		Host.Frame();
		return customer;
	}

	[Fact]
	public void Orders_SecondItemAndPuddingsGoOnTheirOwnBoards()
	{
		PlayerPrefs.SetInt("PuddingBuyCount", 1);
		var customer = FreshCustomer();
		// Two items, 1 and 15. With a pudding owned, item 15 lands on the second board as
		// ReadyToServe_1, drawn on child 6 and tagged "order" rather than "ordered", so it still
		// has to be served.
		Data.custOrderNO.Insert(0, 2);
		Data.custItemNO.InsertRange(0, new[] { 1, 15 });
		camera.GetComponent<GaamePlayController>().findOrderItemsNo(customer);
		Assert.StartsWith("baseGreen_", Board(customer, 1).name);
		Assert.Equal("ReadyToServe_1", Board(customer, 2).name);
		Assert.Equal("ReadyToServe_1", Board(customer, 2).transform.GetChild(6).GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("order", Board(customer, 2).tag);

		customer = FreshCustomer();
		var gpc = camera.GetComponent<GaamePlayController>();
		// GenerateCus1_new fills both boards directly, each with at least one visible part.
		gpc.GenerateCus1_new(2, gpc.OrderIndex1, customer);
		Assert.All(new[] { 1, 2 }, n => Assert.Contains(Board(customer, n).transform.Cast<Transform>(), p => p.GetComponent<SpriteRenderer>().enabled));

		customer = FreshCustomer();
		// With no item numbers queued, findOrderItemsNo leaves Order1 empty even though two items
		// are requested.
		Data.custItemNO.Clear();
		Data.custOrderNO.Insert(0, 2);
		camera.GetComponent<GaamePlayController>().findOrderItemsNo(customer);
		Assert.Empty(customer.GetComponent<CustomerScript>().Order1);
	}

	[Fact]
	public void Settle_AllServedPaysByTheItemPrices()
	{
		PlayerPrefs.SetInt("base_upgradeNo", 3);
		var customer = Arrived(1);
		// Tagging the only open board "ordered" completes the order. Within 0.3 s the customer is
		// counted served, the seat turns "customerDone", the payment appears and the order bubble
		// hides.
		Board(customer, 1).tag = "ordered";
		Host.Run(0.3f);
		Assert.Equal(1, customersCupcake.customerServed);
		Assert.Equal(1, PlayerPrefs.GetInt("customer_serveCount"));
		Assert.Equal("customerDone", Seat("customer1_1").tag);
		var payment = Payment("1");
		// 19 is the single item's price with base upgrade 3. At default upgrades the same item
		// pays 15, as the cash tests expect.
		Assert.Equal("19", payment.GetComponent<GUIText>().text);
		Assert.False(customer.transform.Find("order").gameObject.activeSelf);
		// A later time-out must not count the same customer again, and only one customer was
		// generated.
		manager.isTimeOut = true;
		Host.Frame();
		Assert.Equal(1, customersCupcake.customerServed);
		Assert.Equal(1, dataEntry_cupcake.customersGenerated);
	}

	[Fact]
	public void Settle_PricesFollowTheUpgrades()
	{
		// Prices are looked up by part slot and sprite name. At default upgrades base plus fill is
		// 15, and with both upgrades at 3 it is 24. ReadyToServe_3 in slot 6 with its upgrade at 1
		// costs 20, and an unknown name costs 0.
		var prices = Obj("prices").AddComponent<itemPrices_cupcake>();
		Assert.Equal(15, prices.cupcakePrice(0, "baseGreen") + prices.cupcakePrice(1, "baseFillGreen"));
		PlayerPrefs.SetInt("base_upgradeNo", 3);
		PlayerPrefs.SetInt("baseFill_upgradeNo", 3);
		PlayerPrefs.SetInt("Pudding3_upgradeNo", 1);
		Assert.Equal(24, prices.cupcakePrice(0, "baseGreen") + prices.cupcakePrice(1, "baseFillGreen"));
		Assert.Equal(20, prices.cupcakePrice(6, "ReadyToServe_3"));
		Assert.Equal(0, prices.cupcakePrice(6, "unknown"));
	}

	[Fact]
	public void Settle_PatienceRunsOutInTwentySecondsAsALoss()
	{
		var customer = Arrived(1);
		var patience = customer.GetComponent<customersCupcake>();
		// While the store is open, currentTym stays frozen, so the 2 s run leaves it unchanged.
		loadLevelsCupcake.isStoreOpenInGamePlay = true;
		float held = patience.currentTym;
		Host.Run(2f);
		Assert.Equal(held, patience.currentTym);
		loadLevelsCupcake.isStoreOpenInGamePlay = false;
		// With the store closed again, the seat is still filled after 19 s and empty by 20.5 s.
		// That counts one loss, both in the static and in PlayerPrefs, and leaves no payment.
		Host.Run(19f);
		Assert.Equal("filled", Seat("customer1_1").tag);
		Host.Run(1.5f);
		Assert.Equal("empty", Seat("customer1_1").tag);
		Assert.Equal(1, customersCupcake.customerLost);
		Assert.Equal(1, PlayerPrefs.GetInt("loss_customerCount"));
		Assert.Null(Payment("1"));
	}

	[Fact]
	public void Settle_PatienceLastsThirtySecondsFromLevelThirty()
	{
		// At level 31, after 10 s currentTym is still between 64 and 69, while level 1's customer
		// leaves after about 20 s.
		var customer = Arrived(31);
		Host.Run(10f);
		Assert.InRange(customer.GetComponent<customersCupcake>().currentTym, 64f, 69f);
	}

	[Fact]
	public void Settle_PartlyServedPaysButIsLostAndShowsTheLoss()
	{
		// Level 9 uses the three-seat set, hence customer3_1; only the first of two items is
		// served.
		var customer = Start2ItemCustomer(9);
		Board(customer, 1).tag = "ordered";
		// When patience runs out, the partly served customer still leaves 15 for the served item,
		// is counted lost, and the in-game loss label shows 1.
		Host.Run(21f);
		Assert.Equal("customerDone", Seat("customer3_1").tag);
		Assert.Equal("15", Payment("1").GetComponent<GUIText>().text);
		Assert.Equal(1, customersCupcake.customerLost);
		Assert.Equal("1", Label(panels, "InGamePanel3/customers_left/currentLoss"));
	}

	GameObject Start2ItemCustomer(int level)
	{
		Start(level);
		Data.custOrderNO.Insert(0, 2);
		Data.custItemNO.InsertRange(0, new[] { 1, 1 });
		Host.Run(3f);
		return GameObject.Find("customer_1");
	}

	[Fact]
	public void Settle_OneLossFailsATypeSixLevel()
	{
		Arrived(6);
		// After 22 s the one customer's patience is gone, and that single loss is enough to show
		// the failed panel at level 6.
		Host.Run(22f);
		Assert.True(failed.activeSelf);
	}

	[Fact]
	public void Settle_AtTimeOutAWaitingCustomerWorthMoreThanEightPays()
	{
		var customer = Start2ItemCustomer(9);
		// At time-out, a seated customer with one of two items served pays the 15 earned so far at
		// once.
		Board(customer, 1).tag = "ordered";
		Host.Frame();
		manager.isTimeOut = true;
		Host.Frame();
		Assert.Equal("15", Payment("1").GetComponent<GUIText>().text);

		// Level 4 with one customer and a target of 15: the 15 paid at time-out meets the target,
		// so the completed panel shows 1.5 s later.
		Start(4);
		manager.totalCustomers = 1;
		manager.levelTarget = 15;
		Data.custOrderNO.Insert(0, 2);
		Data.custItemNO.InsertRange(0, new[] { 1, 1 });
		Host.Run(3f);
		Board(GameObject.Find("customer_1"), 1).tag = "ordered";
		Host.Frame();
		manager.isTimeOut = true;
		Host.Run(1.5f);
		Assert.Equal(15, onCashClickCupcake.currentCashAmount);
		Assert.True(completed.activeSelf);
	}

	[Fact]
	public void Lips_FollowPatience()
	{
		var customer = Arrived(1);
		var lips = customer.transform.Find("customer/body_face/lips").GetComponent<SpriteRenderer>();
		// Opening the store freezes patience, so each written currentTym holds through the frame:
		// 61 shows happy, 60 sad and 20 angry.
		loadLevelsCupcake.isStoreOpenInGamePlay = true;
		foreach (var step in new[] { Tuple.Create(61f, "happy"), Tuple.Create(60f, "sad"), Tuple.Create(20f, "angry") })
		{
			customer.GetComponent<customersCupcake>().currentTym = step.Item1;
			Host.Frame();
			Assert.Equal(step.Item2, lips.sprite.name);
		}
	}

	/// <summary>
	/// Serves the one-item order from Arrived(1) and returns seat 1's payment, worth 15 at default
	/// upgrades.
	/// </summary>
	GameObject Paid(out GameObject customer)
	{
		customer = Arrived(1);
		Board(customer, 1).tag = "ordered";
		Host.Run(0.3f);
		return Payment("1");
	}

	[Fact]
	public void Cash_TappingAPaymentCollectsIt()
	{
		GameObject customer;
		var payment = Paid(out customer);
		// Clicking adds the payment's 15 to the level cash (30 → 45) and to the saved Total_Cash
		// (500 → 515). It also updates the label, frees the seat and plays coinCollect.
		onCashClickCupcake.currentCashAmount = 30;
		PlayerPrefs.SetInt("Total_Cash", 500);
		Host.Click(payment);
		Assert.Equal(45, onCashClickCupcake.currentCashAmount);
		Assert.Equal(515, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal("45", Label(Panel, "cash_img_current/current_cash"));
		Assert.Equal("empty", Seat("customer1_1").tag);
		Assert.Equal("coinCollect", LastSound().name);
		// The payment is destroyed on the next frame, and clicking the dead reference afterwards
		// must not pay again.
		Host.Frame();
		Assert.True(payment == null);
		Host.Click(payment);
		Assert.Equal(45, onCashClickCupcake.currentCashAmount);
	}

	[Fact]
	public void Cash_LeftOnScreenCountsWhenTheLevelIsJudged()
	{
		GameObject customer;
		Paid(out customer);
		onCashClickCupcake.currentCashAmount = 30;
		manager.isTimeOut = true;
		// Judging the level adds the uncollected 15 to the level cash at once (30 → 45), and the
		// completed panel follows 1.5 s later.
		LLC.levelCompleteConditons();
		Assert.Equal(45, onCashClickCupcake.currentCashAmount);
		Host.Run(1.5f);
		Assert.True(completed.activeSelf);
	}

	[Fact]
	public void BinFee_IsChargedFromCollectedCash()
	{
		BuildLevel(1);
		Host.Frame();
		onCashClickCupcake.currentCashAmount = 12;
		PlayerPrefs.SetInt("Total_Cash", 100);
		// Raising isDustbinAnim shows the charge within 0.04 s and hides it by 0.74 s. It takes 5
		// from both the level cash (12 → 7) and Total_Cash (100 → 95).
		dusbin_charges_Cupcake.isDustbinAnim = true;
		Host.Run(0.04f);
		Assert.True(dustbin.transform.Find("charge").gameObject.activeSelf);
		Host.Run(0.7f);
		Assert.False(dustbin.transform.Find("charge").gameObject.activeSelf);
		Assert.Equal(7, onCashClickCupcake.currentCashAmount);
		Assert.Equal(95, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal("7", Label(Panel, "cash_img_current/current_cash"));

		// With only 3 in hand, the same trigger takes nothing from either amount.
		onCashClickCupcake.currentCashAmount = 3;
		dusbin_charges_Cupcake.isDustbinAnim = true;
		Host.Run(1f);
		Assert.Equal(3, onCashClickCupcake.currentCashAmount);
		Assert.Equal(95, PlayerPrefs.GetInt("Total_Cash"));
	}
}
