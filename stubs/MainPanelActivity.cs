// Stand-in for the game's Android activity (sign-in, leaderboards, achievements, cloud save slots),
// which is not rebuilt: reached through AndroidJavaClass(...).GetStatic("ctx"), it does the plain
// work and sends its callbacks by name to the "Engine" object, as the activity does with
// UnitySendMessage. Cloud slots are files in a folder that a second device's prefs can share.
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace com.games.apps.main
{
	public class MainPanelActivity
	{
		public static MainPanelActivity ctx;

		public readonly string cloudFolder;
		public readonly Dictionary<string, int> bestScores = new Dictionary<string, int>();
		public readonly HashSet<string> unlocked = new HashSet<string>();
		public readonly Dictionary<string, int> steps = new Dictionary<string, int>();
		bool signedIn;

		MainPanelActivity(string cloudFolder) { this.cloudFolder = cloudFolder; }

		internal static void Reset(string cloudFolder) { ctx = new MainPanelActivity(cloudFolder); }

		public bool isLogin() { return signedIn; }

		public void onSignInButtonClicked()
		{
			signedIn = true;
			Debug.Log("activity: signed in");
			Host.UnitySendMessage("Engine", "onGoogleConnected", "");
		}

		public void onShowLeaderboardsRequested() { Debug.Log("activity: leaderboards shown"); }

		public void onShowAchievementsRequested() { Debug.Log("activity: achievements shown"); }

		public void submitScoreOnGBoard(int score, string board)
		{
			int best;
			if (!bestScores.TryGetValue(board, out best) || score > best) bestScores[board] = score;
			Debug.Log("activity: score " + score + " on " + board);
		}

		public void CallUnlockAchievements(string id) { unlocked.Add(id); Debug.Log("activity: unlocked " + id); }

		public void CallUnlockIncrementalAchievements(string id, int count)
		{
			int total;
			steps.TryGetValue(id, out total);
			steps[id] = total + count;
			Debug.Log("activity: " + id + " +" + count);
		}

		public void saveGameState(string slot, string text, object image, string tag)
		{
			Directory.CreateDirectory(cloudFolder);
			File.WriteAllText(Path.Combine(cloudFolder, slot + ".txt"), text);
			Host.UnitySendMessage("Engine", "onSaved", text);
		}

		public void loadGameState(string slot)
		{
			string file = Path.Combine(cloudFolder, slot + ".txt");
			Host.UnitySendMessage("Engine", "onLoadGame", File.Exists(file) ? File.ReadAllText(file) : null);
		}

		public void intailizeGPlusText(string color, string text, int size) { Debug.Log("activity: G+ text " + text); }

		public void intailizeGPlusButton(int x, int y, int size) { Debug.Log("activity: G+ button"); }

		public void hideplusOneButton(bool hide) { Debug.Log("activity: G+ button hidden " + hide); }
	}
}
