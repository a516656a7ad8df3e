// Engine stand-in (not the engine itself): time, application, input, logging, saved prefs,
// random numbers, resources, immediate-mode buttons, maths types and the plain components
// (renderers, colliders, animators, audio) the game's scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now, realNow;
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; internal set; }
	}

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Debug
	{
		public static void Log(object message) { Write(message, LogType.Log); }
		public static void LogError(object message) { Write(message, LogType.Error); }
		public static void LogException(Exception e) { Write(e, LogType.Exception); }

		static void Write(object message, LogType type)
		{
			string text = message == null ? "Null" : message.ToString();
			Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
			Application.Raise(text, type);
		}
	}

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		internal static void Raise(string text, LogType type) { logMessageReceived?.Invoke(text, "", type); }

		public static string persistentDataPath { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get { return Host.Levels.IndexOf(loadedLevelName); } }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { Host.pendingLevel = name; }
		public static void LoadLevel(int index) { LoadLevel(Host.Levels[index]); }

		/// <summary>
		/// Quit here only sets a flag and logs a line, while Unity's Application.Quit closes the
		/// running player and is ignored in the editor.
		/// </summary>
		public static void Quit() { Host.quit = true; Debug.Log("Application.Quit"); }
	}

	public static class Screen
	{
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1, SystemSetting = -2;
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input
	{
		internal static KeyCode keyDown;
		public static bool multiTouchEnabled { get; set; }
		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == keyDown; }
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;
	}

	/// <summary>Saved values, kept in one file under Application.persistentDataPath.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }

		/// <summary>
		/// Each set writes the whole prefs file at once, while Unity keeps changes in memory until
		/// PlayerPrefs.Save is called or the application quits.
		/// </summary>
		static void Set(string key, object value) { values[key] = value; Save(); }

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath, values.Select(kv => Escape(kv.Key) + "\t" + (kv.Value is int ? "i" : "s")
				+ "\t" + Escape(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));
		}

		internal static void Load()
		{
			values.Clear();
			if (!File.Exists(FilePath)) return;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				string[] f = line.Split('\t');
				string text = Unescape(f[2]);
				values[Unescape(f[0])] = f[1] == "i" ? (object)int.Parse(text, CultureInfo.InvariantCulture) : text;
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

		static string Unescape(string s)
		{
			var sb = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}
	}

	public static class Random
	{
		/// <summary>
		/// The generator starts from the fixed seed 1, so every run draws the same numbers, while
		/// Unity seeds its random state differently at each start.
		/// </summary>
		internal static System.Random rng = new System.Random(1);
		/// <summary>The upper bound is excluded; an empty range gives min.</summary>
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	/// <summary>Loads a prefab shipped under Resources/ beside the program: one object a line, a tab a level.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();

		public static Object Load(string path)
		{
			GameObject prefab;
			if (loaded.TryGetValue(path, out prefab) && prefab != null) return prefab;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
			if (!File.Exists(file)) return null;
			var stack = new List<GameObject>();
			foreach (string line in File.ReadAllLines(file).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")))
			{
				int depth = line.Length - line.TrimStart('\t').Length;
				var go = new GameObject(line.Trim());
				if (depth == 0) { go.prefab = true; prefab = go; }
				else go.transform.parent = stack[depth - 1].transform;
				stack.RemoveRange(depth, stack.Count - depth);
				stack.Add(go);
			}
			return loaded[path] = prefab;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	/// <summary>Immediate-mode buttons: a button is pressed when the host clicks its label.</summary>
	public static class GUI
	{
		public static bool Button(Rect position, string text)
		{
			if (Host.guiClick != text) return false;
			Host.guiClick = null;
			return true;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		/// <summary>Approximate, as in the engine.</summary>
		public static bool operator ==(Vector3 a, Vector3 b) { Vector3 d = a - b; return d.x * d.x + d.y * d.y + d.z * d.z < 9.99999944E-11f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }

		/// <summary>Moves at most maxDistanceDelta and lands exactly on the target.</summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float dist = d.magnitude;
			if (dist <= maxDistanceDelta || dist == 0f) return target;
			return current + d * (maxDistanceDelta / dist);
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1f }; } }
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Sprite : Object { }

	public class AudioClip : Object
	{
		/// <summary>
		/// A clip here lasts one second unless this field is set, while a Unity AudioClip takes its
		/// length from its audio data and the field is read-only.
		/// </summary>
		public float length = 1f;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class Animation : Behaviour { }

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		/// <summary>
		/// The value is only stored; no state machine runs and no transition follows, as it would
		/// in Unity's Animator.
		/// </summary>
		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	/// <summary>Plays nothing aloud: a clip counts as playing for its length, and the last clip is kept.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip lastPlayed;
		public bool mute;
		public int playCount;
		double playingUntil = -1;

		public bool isPlaying { get { return Time.now < playingUntil; } }

		public void PlayOneShot(AudioClip clip)
		{
			lastPlayed = clip;
			playCount++;
			playingUntil = Math.Max(playingUntil, Time.now + (clip == null ? 0f : clip.length));
		}

		public void Stop() { playingUntil = -1; }
	}

	/// <summary>Reaches a C# stand-in class of the same full name (the native activity is not rebuilt).</summary>
	public class AndroidJavaClass : AndroidJavaObject
	{
		readonly Type type;

		public AndroidJavaClass(string className) : base(null)
		{
			type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
		}

		public T GetStatic<T>(string fieldName)
		{
			object value = type.GetField(fieldName).GetValue(null);
			return value is T ? (T)value : (T)(object)new AndroidJavaObject(value);
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		readonly object target;

		public AndroidJavaObject(object target) { this.target = target; }

		public void Call(string methodName, params object[] args) { Invoke(methodName, args); }

		public T Call<T>(string methodName, params object[] args) { return (T)Invoke(methodName, args); }

		object Invoke(string methodName, object[] args)
		{
			var method = target.GetType().GetMethods().First(m => m.Name == methodName && m.GetParameters().Length == args.Length);
			return method.Invoke(target, args);
		}

		/// <summary>
		/// Nothing is released here, while Unity's AndroidJavaObject frees its Java reference on
		/// Dispose.
		/// </summary>
		public void Dispose() { }
	}
}
