/*
 * Tests the game's services against the MainPanelActivity context, a local data folder and a cloud
 * folder of text files. Covered are achievement reports, leaderboard sign-in and scores, cloud
 * save and restore with their request counter, merging saved progress into PlayerPrefs, and the
 * debug panel's score file. Each test builds the Engine object and lets it start for a frame, then
 * calls into LeaderboardScript_New or the panel. It checks the activity's recorded unlocks, steps
 * and scores, the Host log, files and PlayerPrefs. Cloud reads one slot file, and NoErrors scans
 * the log for exception or error lines.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using com.games.apps.main;
using UnityEngine;
using Xunit;

public class ServicesTests : GameTest
{
	static MainPanelActivity Activity { get { return MainPanelActivity.ctx; } }
	static string Cloud(string slot) { return File.ReadAllText(Path.Combine(Activity.cloudFolder, slot + ".txt")); }
	static bool NoErrors() { return !Host.Log.Any(l => l.StartsWith("Exception") || l.StartsWith("Error")); }

	[Fact]
	public void Achievements_AreReportedToTheActivity()
	{
		PlayerPrefsX.SetBool("isTestingId", true);
		PlayerPrefsX.SetBool("complete_1Level", true);
		PlayerPrefs.SetInt("loss_customerCount", 7);
		PlayerPrefs.SetInt("gameDayCount", 100);
		EngineObject();
		Obj("achievements", null, typeof(Achievement_cupcake));
		Host.Frame();
		// With isTestingId set, the flags become unlocks, and the stored loss count of 7 is sent
		// as steps and then reset to 0.
		Assert.Subset(Activity.unlocked, new[] { "achievement_complete_training", "achievement_complete_first_level", "achievement_30_days", "achievement_celebration_time" }.ToHashSet());
		Assert.Equal(7, Activity.steps["achievement_500_customer_lose"]);
		Assert.Equal(0, PlayerPrefs.GetInt("loss_customerCount"));
	}

	[Fact]
	public void Achievements_AreNotReportedWithoutTestingId()
	{
		PlayerPrefsX.SetBool("complete_1Level", true);
		PlayerPrefs.SetInt("loss_customerCount", 7);
		EngineObject();
		Obj("achievements", null, typeof(Achievement_cupcake));
		Host.Frame();
		// Without isTestingId nothing is reported and the count stays 7.
		Assert.Empty(Activity.unlocked);
		Assert.Empty(Activity.steps);
		Assert.Equal(7, PlayerPrefs.GetInt("loss_customerCount"));
	}

	[Fact]
	public void Leaderboard_SignsInFirstThenOpensAndTakesTheScore()
	{
		PlayerPrefsX.SetBool("isTestingId", true);
		var lsn = EngineObject().GetComponent<LeaderboardScript_New>();
		Host.Frame();
		// Before sign-in a score is dropped. The first showLeaderBoardsUI only signs in, and later
		// calls open the boards and pass 77 through.
		lsn.submitScore(50);
		Assert.Empty(Activity.bestScores);
		lsn.showLeaderBoardsUI();
		Assert.True(Activity.isLogin());
		Assert.DoesNotContain("activity: leaderboards shown", Host.Log);
		lsn.showLeaderBoardsUI();
		lsn.showAchievementsUI();
		Assert.Contains("activity: leaderboards shown", Host.Log);
		Assert.Contains("activity: achievements shown", Host.Log);
		lsn.submitScore(77);
		Assert.Equal(77, Activity.bestScores["Best Score"]);
	}

	GameObject PromptScene()
	{
		return PromptPanels<showLevelPrompt>().gameObject;
	}

	[Fact]
	public void CloudSave_AfterABuyUploadsTheProgressAndTheCount()
	{
		// Starts from the home scene; the buy takes 250 of the 300 cash and loads mode1_new.
		Host.Reset(null, "home");
		PlayerPrefs.SetInt("Total_Cash", 300);
		EngineObject();
		Sound();
		var prompts = PromptScene();
		Host.Frame();
		Host.Press(prompts, "buy_cupcake");
		Assert.Equal(50, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal("mode1_new", Application.loadedLevelName);
		string file = Path.Combine(Application.persistentDataPath, "GameNewDATA.txt");
		Assert.False(File.Exists(file));
		Host.Run(1.1f);
		string local = File.ReadAllText(file);
		string[] lines = local.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
		Assert.Equal(new[] { "#LevelStatus#", "#LevelStarStatus#", "#AllPrefabsKey#", "#LevelCupcakeStatus#", "#LevelCupcakeStarStatus#",
			"#AllPrefabsKeyCupcake#", "#LevelSaladStatus#", "#LevelSaladStarStatus#", "#AllPrefabsKeySaladBar#" }, lines.Where((l, i) => i % 3 == 0 && l != "").ToArray());
		string[] prefs = lines[7].Split(',');
		Assert.Equal(new[] { "50", "9", "True" }, new[] { prefs[0], prefs[23], prefs[31] });
		Assert.Equal(local, Cloud("cookingstoryNew"));
		// About a second later the request counter becomes "1" both in PlayerPrefs and in its
		// cloud slot.
		Host.Run(1.2f);
		Assert.Equal("1", PlayerPrefs.GetString("CheckFileUpdateRequest"));
		Assert.Equal("1", Cloud("GameRequestNew"));
	}

	[Fact]
	public void CloudRestore_OnASecondDeviceMergesTheSavedProgress()
	{
		string root = Application.persistentDataPath, cloud = Path.Combine(root, "cloud");
		// Two device folders share one cloud folder. The first device saves 900 cash, ten cleared
		// levels and a bought flag.
		Host.Reset(Path.Combine(root, "a"), "main_home", cloud);
		var lsn = EngineObject().GetComponent<LeaderboardScript_New>();
		Host.Frame();
		PlayerPrefs.SetInt("Total_Cash", 900);
		PlayerPrefsX.SetIntArray("level_no_array", Enumerable.Range(0, 50).Select(i => i < 10 ? 1 : 0).ToArray());
		PlayerPrefsX.SetBool("isCornBought", true);
		PlayerPrefsX.SetBool("isTutorial", false);
		lsn.StartCoroutine(lsn.MakeScreenshotAndSaveGameData());
		Host.Run(2.5f);

		// The second device starts with 100 cash and five cupcake levels. Connecting merges the
		// cloud save: the higher cash and the ten levels come in, its own five cupcake levels
		// stay, and the bools take the saved values. One scene load follows, and the old scene's
		// object is gone.
		Host.Reset(Path.Combine(root, "b"), "main_home", cloud);
		PlayerPrefs.SetInt("Total_Cash", 100);
		PlayerPrefsX.SetIntArray("Level_no_arrayCupcake", Enumerable.Range(0, 60).Select(i => i < 5 ? 1 : 0).ToArray());
		lsn = EngineObject().GetComponent<LeaderboardScript_New>();
		var sceneObject = Obj("home_screen");
		int loads = 0;
		Host.OnLoadLevel = level => loads++;
		Host.Frame();
		lsn.ConncetButtonPress();
		Host.Run(0.2f);
		Assert.Equal(900, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(10, PlayerPrefsX.GetIntArray("level_no_array").Sum());
		Assert.Equal(5, PlayerPrefsX.GetIntArray("Level_no_arrayCupcake").Sum());
		Assert.True(PlayerPrefsX.GetBool("isCornBought"));
		Assert.False(PlayerPrefsX.GetBool("isTutorial"));
		Assert.Equal(1, loads);
		Assert.True(sceneObject == null);
		Assert.True(NoErrors());
	}

	[Fact]
	public void CloudRestore_SkipsADeviceThatHasSaved()
	{
		string cloud = Path.Combine(Application.persistentDataPath, "cloud");
		Directory.CreateDirectory(cloud);
		// With the cloud counter at 3 and the local one at 2, the test expects no load and the
		// local cash kept.
		File.WriteAllText(Path.Combine(cloud, "GameRequestNew.txt"), "3");
		PlayerPrefs.SetString("CheckFileUpdateRequest", "2");
		PlayerPrefs.SetInt("Total_Cash", 100);
		var lsn = EngineObject().GetComponent<LeaderboardScript_New>();
		Host.Frame();
		lsn.ConncetButtonPress();
		Host.Run(0.2f);
		Assert.DoesNotContain(Host.Log, l => l.Contains("onLoadGame"));
		Assert.Equal(100, PlayerPrefs.GetInt("Total_Cash"));
	}

	[Fact]
	public void Merge_KeepsHigherNumbersAndNeverClearsAPurchase()
	{
		var lsn = EngineObject().GetComponent<LeaderboardScript_New>();
		Host.Frame();
		PlayerPrefs.SetInt("Total_Cash", 300);
		PlayerPrefs.SetInt("corn_quantity", 9);
		PlayerPrefs.SetInt("creamBuyCount", 2);
		PlayerPrefsX.SetBool("removeAdd", true);
		// Saves 300 cash, 9 corn and 2 creams with removeAdd on, then changes them and merges the
		// saved text back. Numbers keep the larger of the two (500, 9, 2), and bools that are true
		// stay true.
		lsn.savegameLocally();
		LeaderboardScript_New.loadedstring = File.ReadAllText(Path.Combine(Application.persistentDataPath, "GameNewDATA.txt"));
		PlayerPrefs.SetInt("Total_Cash", 500);
		PlayerPrefs.SetInt("corn_quantity", 0);
		PlayerPrefs.SetInt("creamBuyCount", 1);
		PlayerPrefsX.SetBool("isCornBought", true);
		lsn.ReadGameDataLocally_afterLoading();
		Assert.Equal(500, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(9, PlayerPrefs.GetInt("corn_quantity"));
		Assert.Equal(2, PlayerPrefs.GetInt("creamBuyCount"));
		Assert.True(PlayerPrefsX.GetBool("removeAdd"));
		Assert.True(PlayerPrefsX.GetBool("isCornBought"));

		// A save cut down to one section is merged on a worker task with a 5 s limit, so a hang
		// fails the test instead of blocking it. The merge must end by throwing.
		File.WriteAllText(Path.Combine(Application.persistentDataPath, "GameNewDATA.txt"), "#LevelStatus#\n" + string.Join(",", Enumerable.Repeat(1, 50)) + "\n#end#\n");
		var merge = Task.Run(() => Record.Exception(() => lsn.ReadGameDataLocally_afterLoading()));
		Assert.True(merge.Wait(5000));
		Assert.NotNull(merge.Result);
	}

	GameObject DebugPanel()
	{
		var go = EngineObject();
		go.AddComponent<adtest>();
		Host.Frame();
		return go;
	}

	[Fact]
	public void DebugPanel_ButtonsReachTheActivity()
	{
		// Starting the panel sets the score to 10 and logs three activity calls.
		DebugPanel();
		Assert.Equal(10, PlayerPrefs.GetInt("ShowHighestScore"));
		Assert.Equal(3, Host.Log.Count(l => l.StartsWith("activity: G+")));
		// A submit before Connect leaves the score unchanged. After connecting, two submits raise
		// 10 to 210 and send it as the best score.
		Host.ClickButton("submit_score");
		Assert.Equal(10, PlayerPrefs.GetInt("ShowHighestScore"));
		Host.ClickButton("Connect");
		Host.ClickButton("submit_score");
		Host.ClickButton("submit_score");
		Assert.Equal(210, PlayerPrefs.GetInt("ShowHighestScore"));
		Assert.Equal(210, Activity.bestScores["Best Score"]);
		Host.ClickButton("achivement");
		Host.ClickButton("score");
		Host.ClickButton("sub_ach");
		Host.ClickButton("inc");
		Assert.Contains("activity: achievements shown", Host.Log);
		Assert.Contains("activity: leaderboards shown", Host.Log);
		Assert.Contains("achievement_perfect_santorini_island", Activity.unlocked);
		Assert.Equal(3, Activity.steps["achievement_reach_level_50"]);
	}

	[Fact]
	public void ScoreFile_SavesAndRestoresTheScore()
	{
		DebugPanel();
		// Saving writes a three-line score file to the data folder and the same text to its cloud
		// slot.
		Host.ClickButton("game save");
		string saved = File.ReadAllText(Path.Combine(Application.persistentDataPath, "GameData.txt"));
		Assert.Equal(new[] { "#SaveScore#", "10", "#end#" }, saved.Trim().Split('\n').Select(l => l.Trim()).ToArray());
		Assert.Equal(saved, Cloud("BreakfastTest"));
		PlayerPrefs.SetInt("ShowHighestScore", 999);
		// Loading applies the file after a delay: the 999 set in between still stands at 2.9 s and
		// is back to 10 by 3.1 s.
		Host.ClickButton("game load");
		Host.Run(2.9f);
		Assert.Equal(999, PlayerPrefs.GetInt("ShowHighestScore"));
		Host.Run(0.2f);
		Assert.Equal(10, PlayerPrefs.GetInt("ShowHighestScore"));
		Assert.True(NoErrors());
	}

	[Fact]
	public void ScoreFile_EmptySlotLeavesTheScore()
	{
		DebugPanel();
		PlayerPrefs.SetInt("ShowHighestScore", 40);
		// With no saved file, loading logs that the file does not exist and leaves the score at
		// 40.
		Host.ClickButton("game load");
		Host.Run(3.2f);
		Assert.Equal(40, PlayerPrefs.GetInt("ShowHighestScore"));
		Assert.Contains("file does not exist", Host.Log);
		Assert.True(NoErrors());
	}
}
