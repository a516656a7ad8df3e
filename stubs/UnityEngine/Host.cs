// Host driver of the engine stand-in: it does the engine's part. It keeps the scene, sends the
// messages by name (Awake, OnEnable, Start, Update, OnGUI, OnMouseDown), runs coroutines, advances
// frames by a fixed step, clicks objects, presses keys and OnGUI buttons, destroys objects and
// loads scenes, letting the host build a scene's objects when a level is loaded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float Step = 0.02f;

		/// <summary>The scenes in build order, for loading by index.</summary>
		public static readonly List<string> Levels = new List<string> { "engine", "main_home", "home", "mode1_new", "store", "home_cupcake", "newGamePlay", "storeCupcake" };

		/// <summary>Builds a scene's objects when a level loads; they wake on the next frame.</summary>
		public static Action<string> OnLoadLevel;

		/// <summary>Every line logged since the last Reset, errors and exceptions with their type first.</summary>
		public static readonly List<string> Log = new List<string>();

		public static bool quit;
		internal static string pendingLevel, guiClick;

		static readonly List<GameObject> all = new List<GameObject>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static readonly Queue<Action> inputs = new Queue<Action>();
		static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();
		static bool inFrame;

		static Host()
		{
			Application.logMessageReceived += (text, stack, type) => Log.Add(type == LogType.Log ? text : type + ": " + text);
		}

		/// <summary>Starts clean: no objects, time 0, the given prefs folder (a new one if none) and scene.</summary>
		public static void Reset(string dataPath = null, string scene = "engine", string cloudFolder = null)
		{
			foreach (GameObject go in all) go.destroyed = true;
			all.Clear(); routines.Clear(); destroys.Clear(); inputs.Clear(); Log.Clear();
			Time.now = Time.realNow = 0; Time.deltaTime = 0; Time.frameCount = 0; Time.timeScale = 1f;
			AudioListener.volume = 1f; Screen.sleepTimeout = SleepTimeout.SystemSetting; Input.keyDown = KeyCode.None;
			pendingLevel = guiClick = null; quit = false; OnLoadLevel = null;
			Random.rng = new System.Random(1);
			Application.persistentDataPath = dataPath ?? Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Application.persistentDataPath);
			PlayerPrefs.Load();
			Application.loadedLevelName = scene;
			com.games.apps.main.MainPanelActivity.Reset(cloudFolder ?? Path.Combine(Application.persistentDataPath, "cloud"));
		}

		/// <summary>Advances one frame of the given real time.</summary>
		public static void Frame(float dt = Step)
		{
			inFrame = true;
			Time.frameCount++;
			Time.deltaTime = dt * Time.timeScale;
			Time.now += (double)dt * Time.timeScale;
			Time.realNow += dt;
			foreach (MonoBehaviour b in Behaviours(false)) Wake(b);
			foreach (MonoBehaviour b in Behaviours(true).Where(b => !b.started))
				if (Alive(b)) { b.started = true; Call(b, "Start", null); }
			while (inputs.Count > 0) inputs.Dequeue()();
			foreach (MonoBehaviour b in Behaviours(true).Where(b => b.started).ToList())
				if (Alive(b)) Call(b, "Update", null);
			RunRoutines();
			foreach (MonoBehaviour b in Behaviours(true).Where(b => b.started).ToList())
				if (Alive(b)) Call(b, "OnGUI", null);
			guiClick = null;
			Input.keyDown = KeyCode.None;
			inFrame = false;
			EndOfFrame();
		}

		/// <summary>Advances frames for a span of game time.</summary>
		public static void Run(float seconds, float dt = Step)
		{
			for (int i = (int)Math.Round(seconds / dt); i > 0; i--) Frame(dt);
		}

		/// <summary>Taps an object (OnMouseDown) on the next frame, unless its colliders are all off.</summary>
		public static void Click(GameObject go)
		{
			inputs.Enqueue(() =>
			{
				var colliders = go.Live<Collider>();
				if (go.activeInHierarchy && (colliders.Count == 0 || colliders.Any(c => c.enabled))) go.SendMessage("OnMouseDown");
			});
			Frame();
		}

		/// <summary>A button's handler by name, as the UI sends it, on the next frame.</summary>
		public static void Press(GameObject go, string handler, object arg = null)
		{
			inputs.Enqueue(() => go.SendMessage(handler, arg));
			Frame();
		}

		/// <summary>Holds a key down for one frame.</summary>
		public static void PressKey(KeyCode key)
		{
			inputs.Enqueue(() => Input.keyDown = key);
			Frame();
		}

		/// <summary>Clicks the OnGUI button with this label on the next OnGUI pass.</summary>
		public static void ClickButton(string label)
		{
			guiClick = label;
			Frame();
		}

		/// <summary>A message from native code to a named object, delivered on the next frame.</summary>
		public static void UnitySendMessage(string objectName, string method, string message)
		{
			inputs.Enqueue(() =>
			{
				GameObject go = GameObject.Find(objectName);
				if (go == null) Debug.LogError("UnitySendMessage: no object " + objectName);
				else go.SendMessage(method, message);
			});
		}

		/// <summary>Marks an object as a prefab: kept out of the scene, never woken, only cloned.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			go.prefab = true;
			return go;
		}

		internal static void Register(GameObject go) { all.Add(go); }

		internal static IEnumerable<GameObject> SceneObjects() { return all.Where(go => !go.destroyed && !go.IsPrefab).ToList(); }

		static List<MonoBehaviour> Behaviours(bool awake)
		{
			return SceneObjects().Where(go => go.activeInHierarchy)
				.SelectMany(go => go.Live<MonoBehaviour>()).Where(b => b.awake == awake).ToList();
		}

		static bool Alive(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		static void Wake(MonoBehaviour b)
		{
			if (b.awake || b.destroyed) return;
			b.awake = true;
			Call(b, "Awake", null);
			if (b.enabled && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null);
		}

		/// <summary>Public list and array fields are never null on a scene object, as the engine's serializer leaves them.</summary>
		internal static void Serialized(Component c)
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.GetValue(c) == null && (f.FieldType.IsArray || (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))))
					f.SetValue(c, f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : Activator.CreateInstance(f.FieldType));
		}

		internal static void Added(Component c)
		{
			if (inFrame && c is MonoBehaviour && c.gameObject.activeInHierarchy && !c.gameObject.IsPrefab) Wake((MonoBehaviour)c);
		}

		internal static void Activated(GameObject go)
		{
			if (go.IsPrefab) return;
			foreach (MonoBehaviour b in Subtree(go).Where(g => g.activeInHierarchy).SelectMany(g => g.Live<MonoBehaviour>()))
			{
				if (!b.awake) { if (inFrame) Wake(b); }
				else if (b.enabled) Call(b, "OnEnable", null);
			}
		}

		static IEnumerable<GameObject> Subtree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform)
				foreach (GameObject g in Subtree(child.gameObject)) yield return g;
		}

		/// <summary>Calls a method by name, private ones included; an exception is logged and play goes on.</summary>
		internal static object Call(Component c, string name, object arg, bool startRoutine = true)
		{
			Type type = c.GetType();
			MethodInfo[] found;
			string key = type.FullName + ":" + name;
			if (!methods.TryGetValue(key, out found))
			{
				var list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= 1));
				methods[key] = found = list.ToArray();
			}
			MethodInfo method = found.FirstOrDefault(m => m.GetParameters().Length == (arg == null ? 0 : 1)) ?? found.FirstOrDefault();
			if (method == null) return null;
			object result;
			try
			{
				result = method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
			if (startRoutine && result is IEnumerator) StartRoutine((MonoBehaviour)c, (IEnumerator)result, name);
			return result;
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			var co = new Coroutine { owner = owner, methodName = name };
			co.stack.Push(routine);
			routines.Add(co);
			Resume(co);
			return co;
		}

		internal static void StopRoutines(MonoBehaviour owner, string name)
		{
			foreach (Coroutine co in routines)
				if (co.owner == owner && co.methodName == name) co.stopped = true;
		}

		static void Resume(Coroutine co)
		{
			while (!co.stopped)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); break; }
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) break;
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator) { co.stack.Push((IEnumerator)y); continue; }
				co.yieldFrame = Time.frameCount;
				co.waitFor = y as Coroutine;
				co.resumeAt = Time.now + (y is WaitForSeconds ? ((WaitForSeconds)y).seconds : 0f);
				co.resumeAtReal = Time.realNow + (y is WaitForSecondsRealtime ? ((WaitForSecondsRealtime)y).seconds : 0f);
				return;
			}
			co.done = true;
		}

		static void RunRoutines()
		{
			foreach (Coroutine co in routines.ToList())
			{
				if (co.done) continue;
				if (co.stopped || co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; continue; }
				if (co.yieldFrame >= Time.frameCount || (co.waitFor != null && !co.waitFor.done) || Time.now + 1e-6 < co.resumeAt || Time.realNow + 1e-6 < co.resumeAtReal) continue;
				Resume(co);
			}
			routines.RemoveAll(co => co.done);
		}

		internal static void ScheduleDestroy(Object obj, float t)
		{
			if (obj != null) destroys.Add(new KeyValuePair<Object, double>(obj, Time.now + t));
		}

		static void EndOfFrame()
		{
			foreach (var d in destroys.Where(d => d.Value <= Time.now + 1e-6).ToList())
			{
				destroys.Remove(d);
				DestroyNow(d.Key);
			}
			if (pendingLevel == null) return;
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in SceneObjects().Where(go => go.transform.parent == null && !go.keepOnLoad)) DestroyNow(go);
			if (!Levels.Contains(level)) Levels.Add(level);
			Application.loadedLevelName = level;
			OnLoadLevel?.Invoke(level);
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			var go = obj as GameObject;
			if (go == null)
			{
				obj.destroyed = true;
				((Component)obj).gameObject.components.Remove((Component)obj);
				return;
			}
			foreach (GameObject g in Subtree(go).ToList())
			{
				g.destroyed = true;
				foreach (Component c in g.components) c.destroyed = true;
			}
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			all.RemoveAll(g => g.destroyed);
		}

		/// <summary>Clones a whole hierarchy with its components and their serialized fields; references
		/// inside the original point at the clone's own objects.</summary>
		internal static Object Clone(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = source.transform.position;
			foreach (var pair in map.ToList())
				if (pair.Key is Component)
				{
					CopyFields((Component)pair.Key, (Component)pair.Value, map);
					Serialized((Component)pair.Value);
				}
			if (copy.activeInHierarchy) Activated(copy);
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.parentT = parent;
			if (parent != null) parent.children.Add(copy.transform);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Skip(1).Where(c => !c.destroyed))
				map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType()));
			foreach (Transform child in source.transform) CloneTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.Name == "awake" || f.Name == "started" || !(f.IsPublic || t.Namespace == "UnityEngine")) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object found;
			if (value is Object) return map.TryGetValue((Object)value, out found) ? found : value;
			if (value is Array)
			{
				var array = (Array)((Array)value).Clone();
				for (int i = 0; i < array.Length; i++) array.SetValue(Remap(array.GetValue(i), map), i);
				return array;
			}
			if (value is IList && value.GetType().IsGenericType)
			{
				var list = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in (IList)value) list.Add(Remap(item, map));
				return list;
			}
			return value;
		}
	}
}
