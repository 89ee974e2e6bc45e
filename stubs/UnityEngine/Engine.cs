// The host's part of the Unity engine stand-in: the frame loop, the lifecycle, coroutines, Invoke,
// Destroy, scene and prefab builders that the host registers, and pressing a GUI label. The game's
// code never calls this class; the host (example/) and the tests do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation { public MonoBehaviour owner; public string method; public float time; }

		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
		static readonly List<GameObject> destroying = new List<GameObject>();
		static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
		static string levelToLoad;
		internal static bool building;
		internal static string pressedLabel;
		public static readonly List<string> labels = new List<string>();
		public static int frame;
		public static bool quit;

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }
		public static void RegisterPrefab(string path, Func<GameObject> build) { prefabs[path] = build; }

		// Removes every object and pending work, so a test or a new run starts from nothing.
		public static void Reset()
		{
			foreach (GameObject go in objects) go.destroyed = true;
			foreach (Component c in objects.SelectMany(o => o.components)) c.destroyed = true;
			objects.Clear(); coroutines.Clear(); invokes.Clear(); destroying.Clear(); loading.Clear();
			levelToLoad = null; quit = false; Time.timeScale = 1;
		}

		// Builds a scene at once (the host's first scene), waking what it made.
		public static void LoadScene(string name) { Build(scenes[name]); }

		internal static void LoadLevel(string name) { levelToLoad = name; }

		internal static AsyncOperation LoadLevelAdditive(string name)
		{
			AsyncOperation op = new AsyncOperation { scene = name };
			loading.Add(op);
			return op;
		}

		internal static GameObject BuildPrefab(string path)
		{
			GameObject made = null;
			Build(() => made = prefabs[path]());
			return made;
		}

		static void Build(Action build)
		{
			int first = objects.Count;
			building = true;
			try { build(); } finally { building = false; }
			foreach (GameObject go in objects.Skip(first).ToArray())
				if (go.transform.parent == null && go.activeInHierarchy) EnableTree(go);
		}

		public static void Press(string label) { pressedLabel = label; }

		// A tap: the message goes to the object, or up to the nearest parent that takes it.
		public static void Tap(GameObject go, string message, object value)
		{
			for (Transform t = go.transform; t != null; t = t.parent)
				if (t.gameObject.components.OfType<MonoBehaviour>().Any(mb => Method(mb.GetType(), message, value) != null)) { go = t.gameObject; break; }
			go.SendMessage(message, value);
		}

		// The active object of that name, or whose path ends with the given a/b/c.
		public static GameObject Find(string nameOrPath)
		{
			return objects.LastOrDefault(o => o.activeInHierarchy && ("/" + PathOf(o)).EndsWith("/" + nameOrPath));
		}

		public static string PathOf(GameObject go)
		{
			return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
		}

		public static void Run(float seconds)
		{
			for (int i = Mathf.RoundToInt(seconds * 60); i > 0 && !quit; i--) Step();
		}

		// One frame: a level load, Start, Update, coroutines and Invoke, OnGUI, end of frame, destroys, additive loads.
		public static void Step()
		{
			frame++;
			// A level asked for in the last frame, or by the host between frames, is swapped in first.
			if (levelToLoad != null)
			{
				string name = levelToLoad;
				levelToLoad = null;
				foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.keepOnLoad).ToArray()) Remove(go);
				Build(scenes[name]);
			}
			Time.deltaTime = Time.unscaledDeltaTime * Time.timeScale;
			foreach (MonoBehaviour mb in Behaviours())
				if (!mb.started && mb.awoken) { mb.started = true; Call(mb, "Start", null); }
			foreach (MonoBehaviour mb in Behaviours()) if (mb.started) Call(mb, "Update", null);
			foreach (Coroutine co in coroutines.ToArray()) if (co.Ready()) Advance(co);
			foreach (Invocation inv in invokes.ToArray())
			{
				inv.time -= Time.deltaTime;
				if (inv.time > 0) continue;
				invokes.Remove(inv);
				if (inv.owner != null) Call(inv.owner, inv.method, null);
			}
			labels.Clear();
			foreach (MonoBehaviour mb in Behaviours()) Call(mb, "OnGUI", null);
			pressedLabel = null;
			foreach (Coroutine co in coroutines.ToArray()) if (co.wait is WaitForEndOfFrame) Advance(co);
			foreach (GameObject go in destroying.ToArray()) Remove(go);
			destroying.Clear();
			foreach (AsyncOperation op in loading.ToArray())
			{
				op.progress = Math.Min(0.9f, op.progress + 0.05f);
				if (op.progress < 0.9f) continue;
				loading.Remove(op);
				Build(scenes[op.scene]);
				op.progress = 1;
				op.isDone = true;
			}
			coroutines.RemoveAll(c => c.done);
		}

		static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		internal static void Destroy(GameObject go)
		{
			if (!destroying.Contains(go)) destroying.Add(go);
		}

		static void Remove(GameObject go)
		{
			if (go.destroyed) return;
			if (go.activeInHierarchy) DisableTree(go);
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			objects.Remove(go);
			coroutines.ForEach(co => co.done |= co.owner.gameObject == go);
		}

		internal static void EnableTree(GameObject go)
		{
			foreach (Component c in go.components.ToArray()) Enable(c);
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf) EnableTree(child.gameObject);
		}

		internal static void Enable(Component c)
		{
			if (!(c is MonoBehaviour mb) || !c.gameObject.activeInHierarchy) return;
			if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake", null); }
			if (c.gameObject.activeInHierarchy) Call(mb, "OnEnable", null);
		}

		// A deactivated object's behaviours get OnDisable and their coroutines stop.
		internal static void DisableTree(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && mb.awoken)
				{
					coroutines.ForEach(co => co.done |= co.owner == mb);
					Call(mb, "OnDisable", null);
				}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf) DisableTree(child.gameObject);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because " + owner.name + " is inactive");
				return null;
			}
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		static void Advance(Coroutine co)
		{
			if (co.done) return;
			bool more;
			try { more = co.routine.MoveNext(); }
			catch { co.done = true; throw; }
			co.done = !more;
			co.wait = more ? co.routine.Current : null;
			co.frame = frame;
			co.waited = 0;
		}

		// Calls a method by name on a behaviour; one that returns IEnumerator is started as a coroutine.
		internal static bool Call(MonoBehaviour mb, string name, object value)
		{
			MethodInfo m = Method(mb.GetType(), name, value);
			if (m == null) return false;
			object result = Invoke(mb, m, value);
			if (result is IEnumerator routine) StartCoroutine(mb, routine);
			return true;
		}

		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();

		internal static MethodInfo Method(Type type, string name, object value)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo[] found))
			{
				List<MethodInfo> list = new List<MethodInfo>();
				for (Type t = type; t != null; t = t.BaseType)
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= 1));
				methods[(type, name)] = found = list.ToArray();
			}
			int wanted = value == null ? 0 : 1;
			return found.FirstOrDefault(m => m.GetParameters().Length == wanted) ?? found.FirstOrDefault();
		}

		// A string from the host is read as the parameter's type; never as a bool, which only a
		// stand-in answers (a purchase paid), so a typed line cannot deliver it.
		internal static object Invoke(MonoBehaviour mb, MethodInfo m, object value)
		{
			ParameterInfo[] ps = m.GetParameters();
			object[] args = new object[ps.Length];
			if (ps.Length == 1)
			{
				Type t = ps[0].ParameterType;
				if (value is string && t == typeof(bool)) throw new ArgumentException(m.Name + " takes only a stand-in's answer");
				args[0] = value is string s && t != typeof(string)
					? (t.IsEnum ? Enum.Parse(t, s) : Convert.ChangeType(s, t, CultureInfo.InvariantCulture)) : value;
			}
			try { return m.Invoke(mb, args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
		}
	}

	public class YieldInstruction { }

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal int frame;
		internal float waited;
		internal bool done;

		// WaitForSeconds counts scaled time, so it does not end while Time.timeScale is 0.
		internal bool Ready()
		{
			if (done || Engine.frame <= frame) return false;
			switch (wait)
			{
				case WaitForSeconds w: waited += Time.deltaTime; return waited >= w.seconds;
				case WaitForEndOfFrame _: return false;
				case AsyncOperation op: return op.isDone;
				case Coroutine co: return co.done;
				default: return true;
			}
		}
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		internal string scene;
		public float progress;
		public bool isDone;
	}
}
