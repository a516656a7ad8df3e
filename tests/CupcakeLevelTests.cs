/*
 * Drives the cupcake level scene through its level data, clock, goal board, win and loss windows,
 * buttons and in-level shops, and checks the numbers each step leaves in PlayerPrefs and on
 * labels. Most tests build the scene with BuildLevel, let the first frame start it, and close the
 * goal board with CloseGoalBoard. They then advance simulated time with Host.Run. Static fields
 * such as level_cupcake.selected_level, dataEntry_cupcake.targetType and
 * onCashClickCupcake.currentCashAmount carry state between the scene scripts, so each test sets
 * them before the frame or call that reads them. PlayToTimeOut and Judge wrap the two ways a level
 * is brought to its result.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CupcakeLevelTests : CupcakeTest
{
	[Fact]
	public void LevelData_LevelOneTargetsTimeAndQueues()
	{
		// Set before the component is added, because its first frame reads the selected level to
		// fill the manager and the queues.
		level_cupcake.selected_level = 1;
		var data = Obj("Main Camera").AddComponent<dataEntry_cupcake>();
		Host.Frame();
		// Level 1 expects a target of 45 cash, 0 minutes 38 seconds and 6 customers. The six
		// entries of 1 below mean each customer orders a single item.
		Assert.Equal(new[] { 45, 0, 38, 6 }, new[] { manager.levelTarget, manager.levelTimeMint, manager.levelTimeSec, manager.totalCustomers });
		Assert.Equal(Enumerable.Repeat(1, 6), data.custOrderNO);
		Assert.Equal(Enumerable.Repeat(1, 6), data.custItemNO);
		Assert.Equal(4, dataEntry_cupcake.custtomerCanLost);
		// Rebuilds the queues for all 60 levels. custOrderNO holds one entry per customer and
		// custItemNO one entry per ordered item, so its length must equal the sum of custOrderNO.
		// Clearing first keeps the previous level's entries out of the counts.
		for (level_cupcake.selected_level = 1; level_cupcake.selected_level <= 60; level_cupcake.selected_level++)
		{
			data.custOrderNO.Clear();
			data.custItemNO.Clear();
			data.levelDetails_mode1();
			Assert.Equal(manager.totalCustomers, data.custOrderNO.Count);
			Assert.Equal(data.custOrderNO.Sum(), data.custItemNO.Count);
		}
	}

	/// <summary>
	/// Total seconds expected: level 5 gives 1*60+45 = 105, level 21 gives 113 and level 41 gives
	/// 102. Level 6 with a saved AddTimer of 10 gives 67 seconds and allows no lost customers.
	/// </summary>
	[Theory]
	[InlineData(5, 0, 1, 45, 4)]
	[InlineData(21, 0, 2, 53, 4)]
	[InlineData(41, 0, 3, 42, 4)]
	[InlineData(6, 10, 1, 67, 0)]
	public void LevelData_TimeGrowsPerCustomerByLevelRangeAndSavedBonus(int level, int addTimer, int minutes, int seconds, int canLose)
	{
		PlayerPrefs.SetInt("AddTimer", addTimer);
		level_cupcake.selected_level = level;
		Obj("Main Camera").AddComponent<dataEntry_cupcake>();
		Host.Frame();
		// Compares total seconds, so the split between minutes and seconds does not matter.
		Assert.Equal(minutes * 60 + seconds, manager.levelTimeMint * 60 + manager.levelTimeSec);
		Assert.Equal(canLose, dataEntry_cupcake.custtomerCanLost);
	}

	[Fact]
	public void LevelData_RegeneratesTheQueuesOnceWhenAsked()
	{
		level_cupcake.selected_level = 2;
		var data = Obj("Main Camera").AddComponent<dataEntry_cupcake>();
		Host.Frame();
		// This static flag asks the data component to rebuild the queues. After one pass the flag
		// is expected to be false again, and level 2 yields 14 customers ordering 20 items in all.
		customer_generatorCupcake.regenerateCustomers = true;
		Host.Run(0.1f);
		Assert.False(customer_generatorCupcake.regenerateCustomers);
		Assert.Equal(14, data.custOrderNO.Count);
		Assert.Equal(20, data.custItemNO.Count);
	}

	[Fact]
	public void LevelScreen_ShowsTheGoalThenRunsTheClock()
	{
		// The tutorial is off and 20 sweet balls are saved, so the booster prompt's first quantity
		// label reads 20.
		PlayerPrefsX.SetBool("isTutorial_cupcake", false);
		PlayerPrefs.SetInt("sweetBallCount_cupcake", 20);
		// The banner is shown first so the test can check that the level screen hides it.
		AdsManager.bannerShowAds();
		BuildLevel(1);
		Host.Frame();
		// Before the board closes, the panel already shows "/45" and the full 0:38, and the goal
		// board shows the same values as "45" and "0:38".
		Assert.True(Panel.activeSelf);
		Assert.Equal("/45", Label(Panel, "cash_img_current/target_value"));
		Assert.Equal(new[] { "0", "38" }, new[] { Label(Panel, "time_img/mint"), Label(Panel, "time_img/sec") });
		Assert.Equal("45", Label(targetBoard, "Target_1/cash_prompt/target_value"));
		Assert.Equal("0:38", Label(targetBoard, "Target_1/time_prompt/time_value"));
		Assert.Equal("20", Label(puddingBuy, "bg/Panel/ItemR1/quantity"));
		Assert.False(AdsManager.bannerShown);
		// The OK button stays hidden at 1.7 seconds and appears by 2.5 seconds. The clock does not
		// move while the board is open.
		Host.Run(1.7f);
		Assert.False(Active(targetBoard, "Target_1/ok_btn"));
		Host.Run(0.8f);
		Assert.True(Active(targetBoard, "Target_1/ok_btn"));
		Assert.Equal("38", Label(Panel, "time_img/sec"));
		CloseGoalBoard();
		Assert.False(Active(targetBoard, "Target_1"));
		// Once the board closes, the clock ticks once per simulated second: 38 - 1 = 37, then 37 -
		// 28 = 9, which is shown as "09".
		Host.Run(1f);
		Assert.Equal("37", Label(Panel, "time_img/sec"));
		Host.Run(28f);
		Assert.Equal("09", Label(Panel, "time_img/sec"));
	}

	[Fact]
	public void Clock_HoldsForTheWelcomeTutorialAndTheStore()
	{
		// With the tutorial flag on, closing the board opens the welcome tutorial, and the clock
		// stays at 38 until hide_welcomeTut runs. That handler also disables the first base's
		// collider.
		PlayerPrefsX.SetBool("isTutorial_cupcake", true);
		BuildLevel(1);
		Host.Run(2.5f);
		CloseGoalBoard();
		Assert.True(GameObject.Find("panel_tut/tut_welcome") != null);
		Host.Run(3f);
		Assert.Equal("38", Label(Panel, "time_img/sec"));
		Host.Press(levelLoader, "hide_welcomeTut");
		Assert.False(GameObject.Find("0/baseGreen").GetComponent<BoxCollider>().enabled);
		Host.Run(1.5f);
		Assert.Equal("37", Label(Panel, "time_img/sec"));
		// While this static store flag is set, the clock stays at 37.
		loadLevelsCupcake.isStoreOpenInGamePlay = true;
		Host.Run(3f);
		Assert.Equal("37", Label(Panel, "time_img/sec"));
	}

	[Fact]
	public void Clock_RollsTheMinuteOverAndTimesOutAtZero()
	{
		PlayerPrefsX.SetBool("isTutorial_cupcake", false);
		// A bonus of 22 makes level 1 last 38 + 22 = 60 seconds, shown as 1:00. One second later
		// the display rolls over to 00:59, and after 60 more seconds it reaches 00:00 and the fail
		// window opens.
		PlayerPrefs.SetInt("AddTimer", 22);
		BuildLevel(1);
		Host.Run(2.5f);
		CloseGoalBoard();
		Assert.Equal(new[] { "1", "00" }, new[] { Label(Panel, "time_img/mint"), Label(Panel, "time_img/sec") });
		Host.Run(1f);
		Assert.Equal(new[] { "00", "59" }, new[] { Label(Panel, "time_img/mint"), Label(Panel, "time_img/sec") });
		Host.Run(60f);
		Assert.Equal(new[] { "00", "00" }, new[] { Label(Panel, "time_img/mint"), Label(Panel, "time_img/sec") });
		Assert.True(failed.activeSelf);
	}

	[Fact]
	public void UnlimitedBoosters_HideTheBoosterButton()
	{
		// Unlimited boosters hide the booster button even though a booster tier of 2 is saved.
		PlayerPrefsX.SetBool("unlimitedPudding", true);
		PlayerPrefs.SetInt("PuddingBuyCount", 2);
		BuildLevel(1);
		Host.Run(3f);
		CloseGoalBoard();
		Assert.False(puddingBtn.activeSelf);
	}

	/// <summary>Plays a level to its time-out with the given cash collected.</summary>
	void PlayToTimeOut(int level, int cash)
	{
		PlayerPrefsX.SetBool("isTutorial_cupcake", false);
		// The first build uses no bonus, so the manager reports the level's own time.
		PlayerPrefs.SetInt("AddTimer", 0);
		BuildLevel(level);
		Host.Frame();
		// The second build uses a negative bonus that leaves 3 seconds. For level 1 that is
		// -(0*60+38)+3 = -35, giving 38 - 35 = 3. The later 2.5 s, the 0.8 s inside CloseGoalBoard
		// and the 6 s cover the board and run the clock past zero.
		PlayerPrefs.SetInt("AddTimer", -(manager.levelTimeMint * 60 + manager.levelTimeSec) + 3);
		BuildLevel(level);
		Host.Run(2.5f);
		CloseGoalBoard();
		// The cash is set after the clock starts and before it runs out, so the time-out judges
		// this amount.
		onCashClickCupcake.currentCashAmount = cash;
		Host.Run(6f);
	}

	[Fact]
	public void WinAndLoss_TimeOutWithTheTargetWinsWithStars()
	{
		// The testing id and the sign-in let the score reach MainPanelActivity.ctx. The new high
		// score is the old 10 plus the 77 earned, which is 87.
		PlayerPrefsX.SetBool("isTestingId", true);
		PlayerPrefs.SetInt("HighScore", 10);
		com.games.apps.main.MainPanelActivity.ctx.onSignInButtonClicked();
		PlayToTimeOut(1, 77);
		Assert.True(completed.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("continusNoLevelWin"));
		// Index 1 of the level array is level 2, which the win unlocks. Index 0 of the star array
		// holds level 1's three stars.
		Assert.Equal(1, PlayerPrefsX.GetIntArray("Level_no_arrayCupcake")[1]);
		Assert.Equal(87, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal(87, com.games.apps.main.MainPanelActivity.ctx.bestScores["Best Score"]);
		Assert.Equal("77", Label(completed, "prompt/YourscoreValue"));
		Assert.True(Active(completed, "prompt/star3"));
		Assert.Equal(3, PlayerPrefsX.GetIntArray("Level_star_arrayCupcake")[0]);
	}

	[Fact]
	public void WinAndLoss_StarsAppearOneByOneAndAreNeverLowered()
	{
		// 68 cash earns two stars. The later run with 45 shows fewer stars, but the saved 2 is
		// kept.
		PlayToTimeOut(1, 68);
		Assert.True(Active(completed, "prompt/star1"));
		Assert.True(Active(completed, "prompt/star2"));
		Assert.False(Active(completed, "prompt/star3"));
		Assert.Equal(2, PlayerPrefsX.GetIntArray("Level_star_arrayCupcake")[0]);
		PlayToTimeOut(1, 45);
		Assert.False(Active(completed, "prompt/star2"));
		Assert.Equal(2, PlayerPrefsX.GetIntArray("Level_star_arrayCupcake")[0]);
	}

	[Fact]
	public void WinAndLoss_ShortOfTheTargetFails()
	{
		// A loss resets the saved win streak of 4 to 0 and counts one full-screen ad. The fail
		// labels show 6 lost customers and 30 coins.
		PlayerPrefs.SetInt("continusNoLevelWin", 4);
		AdsManager.showFullAddCounter = 0;
		PlayToTimeOut(1, 30);
		Assert.True(failed.activeSelf);
		Assert.False(completed.activeSelf);
		Assert.Equal("Level 1", Label(failed, "prompt/level_no"));
		Assert.Equal("45", Label(failed, "prompt/TargetValue"));
		Assert.Equal(0, PlayerPrefs.GetInt("continusNoLevelWin"));
		Assert.Equal(1, AdsManager.showFullAddCounter);
		Assert.Equal(new[] { "6", "30" }, new[] { Label(GameObject.Find("lost_customer_fail"), ""), Label(GameObject.Find("coins_fail"), "") });
	}

	/// <summary>Starts a level and judges it at once with the given state.</summary>
	void Judge(int level, int cash, int generated, int lost, bool timeOut)
	{
		BuildLevel(level);
		Host.Frame();
		onCashClickCupcake.currentCashAmount = cash;
		// Writes the counters the judge reads directly, without playing. The 1.5 s run gives the
		// result window time to appear.
		dataEntry_cupcake.customersGenerated = generated;
		customersCupcake.customerLost = lost;
		manager.isTimeOut = timeOut;
		LLC.levelCompleteConditons();
		Host.Run(1.5f);
	}

	[Fact]
	public void TargetTypes_JudgeOnTheirOwnConditions()
	{
		// Level 4 is not judged until 11 customers have come, so 10 leaves both windows closed.
		// Level 9 fails with 4 customers lost. Level 32 wins before time-out with the counts
		// given, and level 31 wins at time-out. Level 6 with no cash fails before time-out but
		// gets three stars at time-out.
		Judge(4, 500, 10, 0, false);
		Assert.False(completed.activeSelf || failed.activeSelf);
		Judge(4, 500, 11, 0, false);
		Assert.True(completed.activeSelf);
		Judge(9, 500, 3, 4, false);
		Assert.True(failed.activeSelf);
		Judge(32, 99999, 99, 0, false);
		Assert.True(completed.activeSelf);
		Judge(31, 99999, 5, 1, true);
		Assert.True(completed.activeSelf);
		Judge(6, 0, 3, 0, false);
		Assert.True(failed.activeSelf);
		Judge(6, 0, 3, 0, true);
		Assert.True(Active(completed, "prompt/star3"));
	}

	[Fact]
	public void Multipliers_PackFourTodayAndAddMultiplierRaiseTheScore()
	{
		// Pack 4 bought today turns 50 cash into a score of 200 and raises Total_Cash from 100 to
		// 250.
		PlayerPrefsX.SetBool("isPack4Bought", true);
		PlayerPrefs.SetString("Pack4BuyingTime", System.DateTime.Now.ToBinary().ToString());
		PlayerPrefs.SetInt("Total_Cash", 100);
		PlayToTimeOut(1, 50);
		Assert.Equal("200", Label(completed, "prompt/YourscoreValue"));
		Assert.Equal(250, PlayerPrefs.GetInt("Total_Cash"));

		// A buying time from yesterday clears the pack flag. With AddMultiplier 2, the same 50
		// cash shows 100 and Total_Cash goes from 250 to 300.
		PlayerPrefs.SetString("Pack4BuyingTime", System.DateTime.Now.AddDays(-1).ToBinary().ToString());
		PlayerPrefs.SetInt("AddMultiplier", 2);
		PlayToTimeOut(1, 50);
		Assert.False(PlayerPrefsX.GetBool("isPack4Bought"));
		Assert.Equal("100", Label(completed, "prompt/YourscoreValue"));
		Assert.Equal(300, PlayerPrefs.GetInt("Total_Cash"));
	}

	[Fact]
	public void LastLevel_PutsReplayInPlaceOfNext()
	{
		// Level 60 is the last level, so the next button is hidden and replay takes next's x
		// position of 3, which BuildScene sets.
		PlayToTimeOut(60, 0);
		Assert.True(completed.activeSelf);
		Assert.False(Active(completed, "prompt/next"));
		Assert.Equal(3f, completed.transform.Find("prompt/replay").position.x);
	}

	[Fact]
	public void Buttons_PauseResumeAndLeave()
	{
		BuildLevel(7);
		Host.Run(3f);
		CloseGoalBoard();
		// Pausing mutes audio at once, but the time scale only reaches 0 after a short delay.
		// Resume restores it to 1 within 0.2 s.
		Host.Press(levelLoader, "pause_btn");
		Host.Frame();
		Assert.True(paused.activeSelf);
		Assert.Equal("Level 7", Label(paused, "prompt/level_no"));
		// Level 7's target is 201.
		Assert.Equal("201", Label(paused, "prompt/TargetValue"));
		Assert.Equal(0f, AudioListener.volume);
		Host.Run(0.5f);
		Assert.Equal(0f, Time.timeScale);
		Host.Press(levelLoader, "resume_btn");
		Host.Run(0.2f);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(paused.activeSelf);
		Assert.True(GameObject.Find("pause_btn") != null);
		// store_btn loads the store scene. homeBtn loads the home scene after a delay and shows
		// the banner again.
		Host.Press(levelLoader, "store_btn");
		Assert.Equal("storeCupcake", Application.loadedLevelName);
		BuildLevel(7);
		Host.Frame();
		Host.Press(levelLoader, "homeBtn");
		Host.Run(0.5f);
		Assert.Equal("home_cupcake", Application.loadedLevelName);
		Assert.True(AdsManager.bannerShown);
	}

	[Fact]
	public void Buttons_ReloadAndNextFromTheWinWindow()
	{
		PlayToTimeOut(2, 200);
		// With no cream bought, next moves to level 3 and shows its level prompt over
		// prompt_trans, while the scene stays newGamePlay.
		Host.Press(levelLoader, "nextBtn");
		Assert.Equal(3, level_cupcake.selected_level);
		Host.Frame();
		Assert.True(GameObject.Find("prompt_level3") != null);
		Assert.True(GameObject.Find("prompt_trans") != null);
		Assert.Equal("newGamePlay", Application.loadedLevelName);

		// With one cream bought, next reloads the scene at once. The old loader then compares
		// equal to null because Unity has destroyed it.
		PlayerPrefs.SetInt("creamBuyCount", 1);
		PlayToTimeOut(2, 200);
		var firstLoader = levelLoader;
		Host.Press(levelLoader, "nextBtn");
		Assert.True(firstLoader == null);
		Assert.Equal(3, level_cupcake.selected_level);

		PlayToTimeOut(2, 200);
		firstLoader = levelLoader;
		// reloadBtn reloads the scene after a delay and keeps the same level.
		Host.Press(levelLoader, "reloadBtn");
		Host.Run(0.6f);
		Assert.True(firstLoader == null);
		Assert.Equal(2, level_cupcake.selected_level);
		Assert.Equal("newGamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void Boosters_BuyInTheLevelPrompt()
	{
		PlayerPrefs.SetInt("PuddingBuyCount", 2);
		BuildLevel(1);
		Host.Run(3f);
		CloseGoalBoard();
		// Opening the prompt stops time. Tier 2 unlocks the second booster row but not the third.
		Host.Press(levelLoader, "openPudding_prompt");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Active(puddingBuy, "bg/Panel/ItemR2/Lock"));
		Assert.True(Active(puddingBuy, "bg/Panel/ItemR3/Lock"));
		PlayerPrefs.SetInt("Total_Cash", 500);
		// Ten sweet balls cost 110 here, so 500 - 110 = 390. With only 100 cash the buy is refused
		// and the count stays at 10.
		Host.Press(levelLoader, "buy_sweetBalls");
		Assert.Equal(390, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal("10", Label(puddingBuy, "bg/Panel/ItemR1/quantity"));
		PlayerPrefs.SetInt("Total_Cash", 100);
		Host.Press(levelLoader, "buy_sweetBalls");
		Assert.Equal(100, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(10, PlayerPrefs.GetInt("sweetBallCount_cupcake"));
		Host.Press(levelLoader, "cloasePudding_prompt");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(puddingBuy.activeSelf);
	}

	[Fact]
	public void CandyShop_BuysWithMoreThan250AndResumesOnClose()
	{
		// The bought flag and 4 saved candies make the badge read 4 and keep the bar hidden.
		PlayerPrefsX.SetBool("isCandy1_Bought_forth", true);
		PlayerPrefs.SetInt("isCandy1_count_forth", 4);
		Sound();
		var shop = Obj("PuddingBuy_inGame");
		foreach (string candy in new[] { "buy candy1", "buy candy2" })
		{
			// Builds each candy row's bar, badge and no-coin animation under the shop object.
			Obj("prompt2/Page_2/" + candy + "/Bar", shop);
			Obj("prompt2/Page_2/" + candy + "/Badge/BadgeLabel", shop, typeof(UILabel));
			Obj("prompt2/Page_2/" + candy + "/No_coinAnim", shop).SetActive(false);
		}
		var candyShop = Obj("candyShop").AddComponent<InGamePudding_forth>();
		candyShop.pausePrompt = Obj("pausePrompt");
		candyShop.pausePrompt.SetActive(false);
		candyShop.black_bg = Obj("black_bg");
		Host.Frame();
		Assert.Equal("4", Label(shop, "prompt2/Page_2/buy candy1/Badge/BadgeLabel"));
		Assert.False(Active(shop, "prompt2/Page_2/buy candy1/Bar"));
		// A buy with 251 cash costs 250, leaving 1, and adds 9 candies to the 4 saved, giving 13.
		// With 249 the buy is refused and the no-coin animation shows for less than 0.45 s.
		PlayerPrefs.SetInt("Total_Cash", 251);
		Host.Press(candyShop.gameObject, "buyCandy1");
		Assert.Equal(1, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(13, PlayerPrefs.GetInt("isCandy1_count_forth"));
		PlayerPrefs.SetInt("Total_Cash", 249);
		Host.Press(candyShop.gameObject, "buyCandy1");
		Assert.Equal(249, PlayerPrefs.GetInt("Total_Cash"));
		Assert.True(Active(shop, "prompt2/Page_2/buy candy1/No_coinAnim"));
		Host.Run(0.45f);
		Assert.False(Active(shop, "prompt2/Page_2/buy candy1/No_coinAnim"));
		// While pausePrompt is active, closing the shop keeps the time scale at 0. With it
		// inactive, closing restores 1 and hides the shop.
		Host.Press(candyShop.gameObject, "openPuddingPrompt");
		Assert.Equal(0f, Time.timeScale);
		candyShop.pausePrompt.SetActive(true);
		Host.Press(candyShop.gameObject, "cross_btn");
		Assert.Equal(0f, Time.timeScale);
		candyShop.pausePrompt.SetActive(false);
		Host.Press(candyShop.gameObject, "openPuddingPrompt");
		Host.Press(candyShop.gameObject, "cross_btn");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(shop.activeSelf);
	}
}
