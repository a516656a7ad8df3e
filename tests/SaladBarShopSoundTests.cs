/*
 * Checks the salad bar's fryer, plate counter and tea particle spawner, the shop's purchase and
 * extra-time prompt buttons, the sound controller's choice of channel, and a health bar. Each test
 * builds only the objects a script looks up, laid out with Obj in the hierarchy the script
 * expects. It then attaches the script and gives it a frame to start. Finally it drives the script
 * with Host clicks, presses and timed runs and checks tags, active flags, sprites, PlayerPrefs and
 * the Host log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SaladBarShopSoundTests : CupcakeTest
{
	GameObject fryer;

	/// <summary>
	/// Builds a fryer with `count` owned places and a frying time of 3 s. Place i sits at (i, 1, 0)
	/// with scale 0.5 and sorting order 10 + i, distinct values so a test can tell which place a
	/// fry copied.
	/// </summary>
	void Fryer(int count)
	{
		PlayerPrefs.SetInt("frenchFryCount_saladBar", count);
		PlayerPrefs.SetInt("frenchFryTime_saladBar", 3);
		var places = Obj("frenchFriesPlaces");
		for (int i = 1; i <= 3; i++)
		{
			var place = Obj("place" + i, places, typeof(SpriteRenderer));
			place.tag = "empty";
			place.transform.position = new Vector3(i, 1, 0);
			place.transform.localScale = new Vector3(0.5f, 0.5f, 1);
			place.GetComponent<SpriteRenderer>().sortingOrder = 10 + i;
		}
		// The fryer's children are the animation, the fry sprite and two lights; the animation and
		// the green light start hidden.
		fryer = Obj("fryer", null, typeof(BoxCollider));
		Obj("fryanim", fryer).SetActive(false);
		Obj("frySausages", fryer, typeof(SpriteRenderer));
		Obj("redLight", fryer);
		Obj("greenLight", fryer).SetActive(false);
		var script = fryer.AddComponent<frenchFries_generator_saladBar>();
		script.frenchfry_P = Host.MakePrefab(Obj("frenchfry", null, typeof(SpriteRenderer)));
		script.readyFry = new Sprite { name = "readyFry" };
		script.makingFry = new Sprite { name = "makingFry" };
		Host.Frame();
	}

	/// <summary>
	/// Spawned fries are children of the fryer named "frenchFry".
	/// </summary>
	GameObject[] Fries() { return fryer.transform.Cast<Transform>().Where(t => t.name == "frenchFry").Select(t => t.gameObject).ToArray(); }

	[Fact]
	public void Fryer_FriesABatchAndServesItToTheOwnedPlaces()
	{
		Fryer(2);
		// A click starts the frying animation, and the red light blinks off by 0.25 s and is back
		// on by 0.45 s.
		Host.Click(fryer);
		Assert.True(Active(fryer, "fryanim"));
		Host.Run(0.25f);
		Assert.False(Active(fryer, "redLight"));
		Host.Run(0.2f);
		Assert.True(Active(fryer, "redLight"));
		// A click while frying changes nothing visible. The batch is still unready 3 s later and
		// ready 0.6 s after that, with the green light on and the red light and animation off.
		Host.Click(fryer);
		Host.Run(3f);
		Assert.False(fryer.GetComponent<frenchFries_generator_saladBar>().isReady);
		Host.Run(0.6f);
		Assert.Equal("readyFry", fryer.transform.Find("frySausages").GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(Active(fryer, "greenLight"));
		Assert.False(Active(fryer, "redLight"));
		Assert.False(Active(fryer, "fryanim"));
		// Clicking a ready fryer serves one fry per owned place, two here, each copying its
		// place's position, sorting order and scale. Place 3 is beyond the count and stays empty,
		// and the sprite goes back to the making state.
		Host.Click(fryer);
		var fries = Fries();
		Assert.Equal(2, fries.Length);
		Assert.Equal(new Vector3(2, 1, 0), fries[1].transform.position);
		Assert.Equal(12, fries[1].GetComponent<SpriteRenderer>().sortingOrder);
		Assert.Equal(0.5f, fries[1].transform.localScale.x);
		Assert.Equal(new[] { "filled", "filled", "empty" }, new[] { 1, 2, 3 }.Select(i => GameObject.Find("frenchFriesPlaces/place" + i).tag));
		Assert.Equal("makingFry", fryer.transform.Find("frySausages").GetComponent<SpriteRenderer>().sprite.name);

		// With every owned place filled, a click starts nothing. Destroying one fry lets the next
		// click start a new batch, and that fry's place reads empty again.
		Host.Click(fryer);
		Assert.False(Active(fryer, "fryanim"));
		UnityEngine.Object.Destroy(fries[0]);
		Host.Frame();
		Host.Click(fryer);
		Assert.True(Active(fryer, "fryanim"));
		Assert.Equal("empty", GameObject.Find("frenchFriesPlaces/place1").tag);
	}

	[Fact]
	public void Fryer_StandsStillWhileTheStoreIsOpenAndNeedsACount()
	{
		Fryer(1);
		// While the store is open frying does not advance, so even 6 s leaves the batch unready.
		loadLevels_saladBar.isStoreOpenInGamePlay = true;
		Host.Click(fryer);
		Host.Run(6f);
		Assert.False(fryer.GetComponent<frenchFries_generator_saladBar>().isReady);
		Host.Reset();
		// Host.Reset starts over, and with a count of 0 a click does not start the animation.
		Fryer(0);
		Host.Click(fryer);
		Assert.False(Active(fryer, "fryanim"));
	}

	[Fact]
	public void PlateCounter_PlacesOnePlateATap()
	{
		Sound();
		// Two plates are owned, so the third tap is refused, even though six slots with their move
		// objects are built.
		PlayerPrefs.SetInt("plateCount_saladBar", 2);
		var parent = Obj("rotiPlates_Parent");
		for (int i = 1; i <= 6; i++)
		{
			Obj("plate" + i, parent).tag = "empty";
			Obj("plate_move" + i, parent).SetActive(false);
		}
		var counter = Obj("plateCounter", null, typeof(BoxCollider));
		counter.AddComponent<generate_rotiPlates_saladBar>().saladPlate_P = Host.MakePrefab(Obj("saladPlate", null, typeof(SpriteRenderer)));
		Host.Frame();
		// The first tap creates saladPlate1 hidden while plate_move1 plays. 0.25 s later the plate
		// shows and the move object hides.
		Host.Click(counter);
		var plate = generate_rotiPlates_saladBar.saladPlate1;
		Assert.False(plate.GetComponent<SpriteRenderer>().enabled);
		Assert.True(Active(parent, "plate_move1"));
		Host.Run(0.25f);
		Assert.True(plate.GetComponent<SpriteRenderer>().enabled);
		Assert.False(Active(parent, "plate_move1"));
		Host.Click(counter);
		Assert.NotNull(generate_rotiPlates_saladBar.saladPlate2);
		Assert.Equal("platePlacing", LastSound().name);
		// With both owned plates out, the tap plays invalidItemTouch. Destroying a plate frees its
		// slot, so the next tap refills saladPlate1.
		Host.Click(counter);
		Assert.Equal("invalidItemTouch", LastSound().name);
		UnityEngine.Object.Destroy(plate);
		Host.Frame();
		Host.Click(counter);
		Assert.NotNull(generate_rotiPlates_saladBar.saladPlate1);
		Assert.Equal("platePlacing", LastSound().name);
	}

	/// <summary>
	/// Spawned particles are untagged and named "tea_particle".
	/// </summary>
	static int Particles() { return GameObject.FindGameObjectsWithTag("Untagged").Count(g => g.name == "tea_particle"); }

	[Fact]
	public void TeaParticles_TenFromTheTeaAnimation()
	{
		var tea = Obj("tea_anim");
		tea.transform.position = new Vector3(2, 3, 5);
		tea.AddComponent<generateParticles_saladbar>().particle_obj = Host.MakePrefab(Obj("particle"));
		// The first particle appears between 0.04 s and 0.08 s, the second by 0.28 s, and the
		// count stops at 10. Each takes the animation's x and y with z set to 0.
		Host.Run(0.04f);
		Assert.Equal(0, Particles());
		Host.Run(0.04f);
		Assert.Equal(1, Particles());
		Host.Run(0.2f);
		Assert.Equal(2, Particles());
		Host.Run(2f);
		Assert.Equal(10, Particles());
		Assert.All(GameObject.FindGameObjectsWithTag("Untagged").Where(g => g.name == "tea_particle"), p => Assert.Equal(new Vector3(2, 3, 0), p.transform.position));

		Host.Reset();
		// On an object named cold_anim instead of tea_anim, no particles are made in 3 s.
		Obj("cold_anim").AddComponent<generateParticles_saladbar>().particle_obj = Host.MakePrefab(Obj("particle"));
		Host.Run(3f);
		Assert.Equal(0, Particles());
	}

	[Fact]
	public void PurchaseButtons_AskBillingAndGrantNothing()
	{
		BuildLevel(1);
		Host.Frame();
		PlayerPrefs.SetInt("Total_Cash", 70);
		PlayerPrefs.SetInt("ActualCash", 0);
		var shop = Obj("shop");
		shop.AddComponent<TestleaderBoard>();
		Obj("AddTimerPrompt");
		Obj("MultipliersPrompt");
		shop.AddComponent<NewInApp>();
		Host.Frame();
		// Collects handler names by reflection: every public parameterless method declared on
		// TestleaderBoard itself, plus the named NewInApp buttons. Start is skipped because it is
		// a start-up hook, not a button.
		var handlers = typeof(TestleaderBoard).GetMethods().Where(m => m.DeclaringType == typeof(TestleaderBoard) && m.GetParameters().Length == 0).Select(m => m.Name)
			.Concat(new[] { "x2_btn", "x3_btn", "x5_btn", "x10_btn", "add_30sec", "add_60sec", "add_90sec", "add_120sec", "removeAdds_btn" }).ToList();
		foreach (string handler in handlers.Where(h => h != "Start")) Host.Press(shop, handler);
		for (int i = 1; i <= 6; i++) Host.Press(levelLoader, "inAppCoinBuy" + i);
		// Each purchase request is logged as "Billing_New.purchase <id>:", so the second word
		// without its colon is the product id. Together the presses must ask for 35 different ids.
		var asked = Host.Log.Where(l => l.StartsWith("Billing_New.purchase ")).Select(l => l.Split(' ')[1].TrimEnd(':')).ToList();
		Assert.Equal(35, asked.Count);
		Assert.Equal(asked.Count, asked.Distinct().Count());
		Assert.Contains("privovan.foodtruck.games.combo3sea", asked);
		Assert.Contains("privovan.foodtruck.games.removeads", asked);
		Assert.Contains("cookingstory2016.games.pack6", asked);
		// Pressing only asks. After 0.5 s no cash, bought flag or ad-removal flag has changed.
		Host.Run(0.5f);
		Assert.Equal(70, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(0, PlayerPrefs.GetInt("ActualCash"));
		Assert.False(StoreManagerScript.isOnceUpdateValue || StoreManagerScript.isPack1Bought || StoreManagerScript.isPack4Bought_cupcake || StoreManagerScript.isPack5Bought);
		Assert.False(PlayerPrefsX.GetBool("removeAdd") || PlayerPrefsX.GetBool("isPack4Bought"));
	}

	[Fact]
	public void ExtraTimePrompts_OpenWithTheirPricesAndClose()
	{
		// Filling the price array with "$0" to "$17" shows which entry each label reads: the
		// add-time buttons take entries 10 to 13 and the multiplier 10x button takes entry 17.
		StoreManagerScript.GooglePrice = Enumerable.Range(0, 18).Select(i => "$" + i).ToArray();
		Sound();
		var addTime = Obj("AddTimerPrompt");
		var multipliers = Obj("MultipliersPrompt");
		foreach (var prompt in new[] { addTime, multipliers })
			foreach (string b in new[] { "2x_btn", "3x_btn", "5x_btn", "10x_btn" }) Obj("prompt2/" + b + "/Label", prompt, typeof(UILabel));
		var inApp = Obj("inApp").AddComponent<NewInApp>();
		inApp.trans = Obj("trans");
		Host.Frame();
		Assert.False(addTime.activeSelf || multipliers.activeSelf);
		Host.Press(inApp.gameObject, "openAddPrompt_btn");
		// Opening one prompt shows it with the trans backdrop and hides the other. Closing hides
		// all three and plays popUpclose.
		Assert.True(addTime.activeSelf && inApp.trans.activeSelf && !multipliers.activeSelf);
		Assert.Equal(new[] { "$10", "$11", "$12", "$13" }, new[] { "2x_btn", "3x_btn", "5x_btn", "10x_btn" }.Select(b => Label(addTime, "prompt2/" + b + "/Label")));
		Assert.Equal("popUpin", LastSound().name);
		Host.Press(inApp.gameObject, "openMultiplierPrompt_btn");
		Assert.True(multipliers.activeSelf && !addTime.activeSelf);
		Assert.Equal("$17", Label(multipliers, "prompt2/10x_btn/Label"));
		Host.Press(inApp.gameObject, "crossBtn_new");
		Assert.False(addTime.activeSelf || multipliers.activeSelf || inApp.trans.activeSelf);
		Assert.Equal("popUpclose", LastSound().name);
	}

	[Fact]
	public void Sound_UsesTheFreeChannelAndFollowsTheSetting()
	{
		var go = new GameObject("sound");
		var sound = go.AddComponent<NewSoundController>();
		// With one-second clips, the first sound keeps channel 0 busy, so the next goes to channel
		// 1. Static is cleared so the frame's start-up can be seen setting it.
		sound.audioSources = new[] { go.AddComponent<AudioSource>(), Obj("channel2").AddComponent<AudioSource>() };
		sound.coinCollect = new AudioClip { name = "coin", length = 1f };
		sound.btnclick = new AudioClip { name = "click", length = 1f };
		NewSoundController.Static = null;
		Host.Frame();
		Assert.Same(sound, NewSoundController.Static);
		sound.Play_coinCollect();
		Assert.Equal("coin", sound.audioSources[0].lastPlayed.name);
		sound.Play_btnclick();
		Assert.Equal("click", sound.audioSources[1].lastPlayed.name);
		Assert.Equal(1, sound.audioSources[0].playCount);
		// stopColdrinkSound stops both channels. With isBGSound off, Play_coinCollect plays
		// nothing, so channel 0's count stays 1.
		sound.stopColdrinkSound();
		Assert.False(sound.audioSources[0].isPlaying || sound.audioSources[1].isPlaying);
		gamelogic_engine.isBGSound = false;
		sound.Play_coinCollect();
		Assert.Equal(1, sound.audioSources[0].playCount);
	}

	[Fact]
	public void HealthBar_ScalesItsFirstChild()
	{
		var bar = Obj("bar");
		var fill = Obj("fill", bar);
		var health = bar.AddComponent<HealthScript>();
		Host.Frame();
		// The first child's y scale follows health: 50 gives 0.5 and 0 gives 0, while x and z stay
		// 1.
		health.health = 50;
		Host.Frame();
		Assert.Equal(new Vector3(1, 0.5f, 1), fill.transform.localScale);
		health.health = 0;
		Host.Frame();
		Assert.Equal(new Vector3(1, 0, 1), fill.transform.localScale);
	}
}
