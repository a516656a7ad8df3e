// Test helpers: a clean engine for each test and the objects a job finds by name, built the way
// its scene holds them.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	/// <summary>A clean engine, and the game's statics as a new run of the program has them.</summary>
	protected GameTest()
	{
		Host.Reset();
		levelstardata_cupcake.Level_no_arrayCupcake = new int[60];
		levelstardata_cupcake.Level_star_arrayCupcake = new int[60];
		level_cupcake.selected_level = 1;
		manager.isTimeOut = manager.isDustbinAnim = dusbin_charges_Cupcake.isDustbinAnim = false;
		loadLevels.isLevelComplete = loadLevels.isStoreOpenInGamePlay = loadLevels_saladBar.isStoreOpenInGamePlay = false;
		loadLevelsCupcake.isStoreOpenInGamePlay = loadLevelsCupcake.isLevelComplete = customer_generatorCupcake.regenerateCustomers = false;
		LeaderboardScript_New.onloadReturned = adtest.onloadReturned = false;
		LeaderboardScript_New.loadedstring = adtest.loadedstring = null;
		gamelogic_engine.isSound = gamelogic_engine.isBGSound = true;
		AdsManager.showFullAddCounter = 0;
		AdsManager.bannerShown = false;
		StoreManagerScript.isOnceUpdateValue = StoreManagerScript.isPack1Bought = StoreManagerScript.isPack2Bought = StoreManagerScript.isPack3Bought
			= StoreManagerScript.isPack4Bought = StoreManagerScript.isPack5Bought = StoreManagerScript.isPack1Bought_cupcake
			= StoreManagerScript.isPack2Bought_cupcake = StoreManagerScript.isPack3Bought_cupcake = StoreManagerScript.isPack4Bought_cupcake = false;
		onCashClickCupcake.currentCashAmount = customersCupcake.customerServed = customersCupcake.customerLost = dataEntry_cupcake.customersGenerated = 0;
	}

	/// <summary>An object, under a parent if given, with the named components.</summary>
	protected static GameObject Obj(string path, GameObject parent = null, params Type[] components)
	{
		GameObject go = null;
		foreach (string part in path.Split('/'))
		{
			Transform t = parent == null ? null : parent.transform.Find(part);
			go = t != null ? t.gameObject : new GameObject(part);
			if (t == null && parent != null) go.transform.parent = parent.transform;
			parent = go;
		}
		foreach (Type c in components) go.AddComponent(c);
		return go;
	}

	protected static T Add<T>(string path, GameObject parent = null) where T : Component, new()
	{
		return Obj(path, parent).AddComponent<T>();
	}

	protected static string Label(GameObject root, string path) { return (path == "" ? root.transform : root.transform.Find(path)).GetComponent<UILabel>().text; }

	protected static bool Active(GameObject root, string path) { return root.transform.Find(path).gameObject.activeSelf; }

	/// <summary>The prompts' holder "level_buy_panel", each of its UIPanel fields on an object of that name.</summary>
	protected static T PromptPanels<T>() where T : MonoBehaviour, new()
	{
		var holder = new GameObject("level_buy_panel").AddComponent<T>();
		foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(UIPanel)))
			f.SetValue(holder, Obj(f.Name).AddComponent<UIPanel>());
		return holder;
	}

	/// <summary>The "Engine" object every scene finds, with its services, kept through loads as the boot keeps it.</summary>
	protected static GameObject EngineObject()
	{
		var go = Obj("Engine", null, typeof(LeaderboardScript_New), typeof(saveDataNew));
		UnityEngine.Object.DontDestroyOnLoad(go);
		return go;
	}

	/// <summary>The sound controller with two channels and a named clip for each sound; the clips are short, so each plays on channel 0.</summary>
	protected static NewSoundController Sound()
	{
		var go = new GameObject("SoundController");
		var s = go.AddComponent<NewSoundController>();
		s.audioSources = new[] { go.AddComponent<AudioSource>(), Obj("channel2").AddComponent<AudioSource>() };
		foreach (var f in typeof(NewSoundController).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			f.SetValue(s, new AudioClip { name = f.Name, length = 0f });
		NewSoundController.Static = s;
		return s;
	}

	protected static AudioClip LastSound() { return NewSoundController.Static.audioSources[0].lastPlayed; }
}
