/*
 * Checks game start-up. Running the boot scene for a tenth of a second should end in main_home,
 * with the Engine object kept and the first scene's object gone. The first-run defaults should
 * fill empty prefs but leave saved values alone.
 */
using UnityEngine;
using Xunit;

public class BootTests : GameTest
{
	[Fact]
	public void Boot_KeepsEngineThroughTheLoadOfMainHome()
	{
		var engineObject = Obj("Engine", null, typeof(engine), typeof(LeaderboardScript_New), typeof(saveDataNew));
		var firstSceneObject = Obj("splash");
		Host.Run(0.1f);
		Assert.Equal(-1, Screen.sleepTimeout);
		Assert.Equal("main_home", Application.loadedLevelName);
		Assert.True(engineObject == GameObject.Find("Engine"));
		Assert.NotNull(engineObject.GetComponent<saveDataNew>());
		// The splash object now compares equal to null, as a destroyed object does, so the scene
		// change removed it.
		Assert.True(firstSceneObject == null);
		Assert.True(PlayerPrefsX.GetBool("isTestingId"));
	}

	[Fact]
	public void FirstRunDefaults_AreWrittenOnEmptyPrefs()
	{
		EngineObject();
		Obj("Keys", null, typeof(setAllKeys), typeof(Achievement_cupcake));
		Host.Frame();
		Assert.Equal(500, PlayerPrefs.GetInt("Total_Cash"));
		Assert.True(PlayerPrefsX.GetBool("isTutorial_cupcake"));
		Assert.Equal(1, PlayerPrefs.GetInt("baseBuyCount"));
		Assert.Equal(1, PlayerPrefs.GetInt("iscreamBought"));
		int[] levels = PlayerPrefsX.GetIntArray("Level_no_arrayCupcake");
		Assert.Equal(60, levels.Length);
		Assert.Equal(new[] { 1, 0 }, new[] { levels[0], levels[1] });
		Assert.Equal("0", PlayerPrefs.GetString("CheckFileUpdateRequest"));
		Assert.True(PlayerPrefs.HasKey("gameDayCount"));
	}

	[Fact]
	public void FirstRunDefaults_NeverOverwriteSavedValues()
	{
		// These values are written before the engine starts, so they act as an earlier save that
		// the defaults must leave alone.
		PlayerPrefs.SetInt("Total_Cash", 1234);
		PlayerPrefs.SetInt("baseBuyCount", 3);
		EngineObject();
		Obj("Keys", null, typeof(setAllKeys), typeof(Achievement_cupcake));
		Host.Frame();
		Assert.Equal(1234, PlayerPrefs.GetInt("Total_Cash"));
		Assert.Equal(3, PlayerPrefs.GetInt("baseBuyCount"));
	}
}
