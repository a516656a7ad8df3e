// Test helpers: a clean engine for each test and the objects a job finds by name, built the way
// its scene holds them.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	protected GameTest() { Host.Reset(); }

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

	protected static string Label(GameObject root, string path) { return root.transform.Find(path).GetComponent<UILabel>().text; }

	protected static bool Active(GameObject root, string path) { return root.transform.Find(path).gameObject.activeSelf; }

	/// <summary>The "Engine" object every scene finds, with its services, kept through loads as the boot keeps it.</summary>
	protected static GameObject EngineObject()
	{
		var go = Obj("Engine", null, typeof(LeaderboardScript_New), typeof(saveDataNew));
		UnityEngine.Object.DontDestroyOnLoad(go);
		return go;
	}

	/// <summary>The sound controller with two channels and a named clip for each sound.</summary>
	protected static NewSoundController Sound()
	{
		var go = new GameObject("SoundController");
		var s = go.AddComponent<NewSoundController>();
		s.audioSources = new[] { go.AddComponent<AudioSource>(), Obj("channel2").AddComponent<AudioSource>() };
		foreach (var f in typeof(NewSoundController).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			f.SetValue(s, new AudioClip { name = f.Name, length = 0.5f });
		NewSoundController.Static = s;
		return s;
	}

	protected static AudioClip LastSound() { return NewSoundController.Static.audioSources.Select(a => a.lastPlayed).LastOrDefault(c => c != null); }
}
