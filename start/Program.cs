// The start: does the host's part for the first scene. It creates the "Engine" object with the
// scripts every scene finds on it, runs a few seconds of game time and prints where it ended.
// Progress is kept in the folder given as the first argument (start/save by default).
using System;
using System.IO;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		string save = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "../../../save"));
		Host.Reset(save, "engine");
		bool firstRun = !PlayerPrefs.HasKey("Total_Cash");
		var engineObject = new GameObject("Engine");
		engineObject.AddComponent<engine>();
		engineObject.AddComponent<LeaderboardScript_New>();
		engineObject.AddComponent<saveDataNew>();
		engineObject.AddComponent<setAllKeys>();
		Host.Run(3f);
		Console.WriteLine("---");
		Console.WriteLine("saved in: " + save + (firstRun ? " (first run)" : " (kept from an earlier run)"));
		Console.WriteLine("loaded level: " + Application.loadedLevelName + ", Engine kept: " + (GameObject.Find("Engine") != null));
		Console.WriteLine("screen sleep timeout: " + Screen.sleepTimeout + ", isTestingId: " + PlayerPrefsX.GetBool("isTestingId"));
		Console.WriteLine("Total_Cash: " + PlayerPrefs.GetInt("Total_Cash") + ", baseBuyCount: " + PlayerPrefs.GetInt("baseBuyCount")
			+ ", Level_no_arrayCupcake: " + PlayerPrefs.GetString("Level_no_arrayCupcake"));
	}
}
