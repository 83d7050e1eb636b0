// Stand-in for the game engine's player loop and scene loading (EngineHost is stand-in only; Coroutine, WaitForSeconds as in the engine), written from the game's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine {
public class YieldInstruction { }
public sealed class WaitForSeconds : YieldInstruction { internal float s; public WaitForSeconds(float s) { this.s = s; } }
public sealed class WaitForEndOfFrame : YieldInstruction { }
public sealed class Coroutine : YieldInstruction {
	internal MonoBehaviour who; internal string m;
	internal Stack<IEnumerator> st = new Stack<IEnumerator>();
	internal object wait; internal double until; internal int frame; internal bool done;
	internal static Coroutine Start(MonoBehaviour b, IEnumerator e, string m) {
		if (!b.gameObject.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the the game object '" + b.name + "' is inactive!"); return null; }
		var c = new Coroutine { who = b, m = m }; c.st.Push(e);
		EngineHost.routines.Add(c); c.Step(); return c;
	}
	/// <summary>
	/// WaitForEndOfFrame has no case of its own and falls to the last one, so it resumes on the
	/// next frame after Update, just like yield return null; in Unity it resumes later in the same
	/// frame, after rendering.
	/// </summary>
	internal bool Ready() => wait is WaitForSeconds ? EngineHost.now + 1e-6 >= until : wait is AsyncOperation a ? a.isDone
		: wait is WWW w ? w.isDone : wait is Coroutine c ? c.done : EngineHost.frame > frame;
	// Nested enumerators run inside this one; a finished one hands back to its caller.
	internal void Step() {
		try {
			while (st.Count > 0) {
				var e = st.Peek();
				if (!e.MoveNext()) { st.Pop(); continue; }
				if (e.Current is IEnumerator n) { st.Push(n); continue; }
				wait = e.Current; frame = EngineHost.frame;
				if (wait is WaitForSeconds s) until = EngineHost.now + s.s;
				return;
			}
		} catch (Exception x) { EngineHost.Fail(x); }
		done = true; EngineHost.routines.Remove(this);
	}
}
public static class EngineHost {
	public static float step = 0.02f;
	public static bool building;
	// Exceptions thrown by scripts are logged (as the engine does); tests may ask for them to be thrown.
	public static bool rethrow;
	internal static double now;
	internal static int frame;
	internal static List<GameObject> objs = new List<GameObject>();
	internal static List<Component> comps = new List<Component>();
	internal static List<Coroutine> routines = new List<Coroutine>();
	internal class Inv { public MonoBehaviour who; public string m; public double at; public float rate; }
	internal static List<Inv> invokes = new List<Inv>();
	internal static List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
	internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), nextKeys = new HashSet<KeyCode>();
	internal static AsyncOperation loading;
	static Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
	static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

	public static void RegisterScene(int index, string name, Action build) => scenes[index] = new KeyValuePair<string, Action>(name, build);
	public static void LoadScene(string name) => LoadScene(SceneIndex(name));
	internal static int SceneIndex(string n) => scenes.First(s => s.Value.Key == n).Key;
	public static void LoadScene(int index) {
		foreach (var g in objs.ToArray()) if (!g.transform.p && !g.keep) Kill(g);
		Application.loadedLevel = index; Application.loadedLevelName = scenes[index].Key;
		int first = comps.Count;
		building = true;
		try { scenes[index].Value(); } finally { building = false; }
		foreach (var c in comps.Skip(first).ToArray()) Wake(c);
	}
	public static GameObject Prefab(string name) => new GameObject(name) { prefab = true, keep = !building };
	public static void KeyUp(KeyCode k) => nextKeys.Add(k);
	public static void Run(float seconds) { for (int n = (int)Math.Ceiling(seconds / step - 1e-4); n > 0; n--) Frame(); }
	public static void Frame() {
		frame++; Time.deltaTime = step * Time.timeScale; now += Time.deltaTime;
		keys = nextKeys; nextKeys = new HashSet<KeyCode>();
		var l = loading;
		if (l != null) {
			if (l.progress < 0.9f) l.progress = Math.Min(0.9f, l.progress + 0.3f);
			else if (l.allowSceneActivation) { loading = null; LoadScene(l.scene); l.progress = 1; l.isDone = true; }
		}
		foreach (var c in comps.ToArray()) if (c.live && !c.started && c is MonoBehaviour) { c.started = true; Call(c, "Start"); }
		Each("Update");
		foreach (var c in comps.ToArray()) if (c.live) c.Tick();
		foreach (var r in routines.ToArray()) if (routines.Contains(r) && r.Ready()) r.Step();
		foreach (var i in invokes.ToArray())
			if (now + 1e-6 >= i.at && invokes.Contains(i)) {
				if (i.rate > 0) i.at += i.rate; else invokes.Remove(i);
				Call(i.who, i.m);
			}
		Each("LateUpdate");
		// OnGUI runs once per frame in this stub; Unity calls it once per GUI event, so at least
		// twice a frame, for layout and for repaint.
		Each("OnGUI");
		foreach (var d in doomed.ToArray()) if (now + 1e-6 >= d.Value) { doomed.Remove(d); Kill(d.Key); }
		keys.Clear();
	}
	static void Each(string m) { foreach (var c in comps.ToArray()) if (c.live && c.started) Call(c, m); }
	public static void Reset() {
		foreach (var g in objs.ToArray()) if (!g.transform.p) Kill(g);
		objs.Clear(); comps.Clear(); routines.Clear(); invokes.Clear(); doomed.Clear(); keys.Clear(); nextKeys.Clear();
		loading = null; building = false; now = 0; frame = 0; Time.deltaTime = 0; Time.timeScale = 1;
		Application.loadedLevel = 0; Application.loadedLevelName = ""; Application.quitRequested = false;
		RenderSettings.skybox = null; AndroidJavaObject.calls.Clear();
	}

	internal static MethodInfo Method(Type t, string m, bool arg) {
		var key = t.FullName + "." + m + arg;
		if (methods.TryGetValue(key, out var r)) return r;
		for (var x = t; r == null && x != typeof(MonoBehaviour) && x != null; x = x.BaseType) {
			var ms = x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(i => i.Name == m);
			r = ms.FirstOrDefault(i => i.GetParameters().Length == (arg ? 1 : 0)) ?? (arg ? ms.FirstOrDefault(i => i.GetParameters().Length == 0) : null);
		}
		return methods[key] = r;
	}
	// Calls a script's method by name; true when it has one.
	internal static bool Call(Component c, string m, object v = null, bool arg = false) {
		var mi = c is MonoBehaviour ? Method(c.GetType(), m, arg) : null;
		if (mi == null) return false;
		var ps = mi.GetParameters();
		object[] a = null;
		if (ps.Length == 1) { var t = ps[0].ParameterType; a = new[] { v == null ? (t.IsValueType ? Activator.CreateInstance(t) : null) : t.IsInstanceOfType(v) ? v : Convert.ChangeType(v, t) }; }
		try { if (mi.Invoke(c, a) is IEnumerator e) ((MonoBehaviour)c).StartCoroutine(e); }
		catch (TargetInvocationException x) { Fail(x.InnerException); }
		return true;
	}
	internal static void Fail(Exception x) {
		Debug.LogException(x);
		if (rethrow) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(x).Throw();
	}
	// Awake on first activation, then OnEnable/OnDisable as the component goes live or not.
	internal static void Wake(Component c) {
		if (c.dead) return;
		if (!c.go.activeInHierarchy || building) {
			if (c.live) { c.live = false; Call(c, "OnDisable"); }
			if (!c.go.activeInHierarchy) routines.RemoveAll(r => r.who == c);
			return;
		}
		if (!c.awoken) { c.awoken = true; Call(c, "Awake"); }
		if (c.on != c.live && !c.dead) { c.live = c.on; Call(c, c.on ? "OnEnable" : "OnDisable"); }
	}
	internal static void Refresh(GameObject g) {
		foreach (var c in g.comps.ToArray()) Wake(c);
		foreach (var k in g.transform.kids.ToArray()) Refresh(k.go);
	}
	internal static void Kill(Object o) {
		if (!o) return;
		if (o is GameObject g) {
			foreach (var k in g.transform.kids.ToArray()) Kill(k.go);
			foreach (var c in g.comps.ToArray()) if (c is Transform) { comps.Remove(c); c.dead = true; } else Kill(c);
			g.transform.p?.kids.Remove(g.transform); g.transform.p = null;
			objs.Remove(g); g.dead = true;
		} else if (o is Transform t) Kill(t.go);
		else if (o is Component c) {
			if (c.live) { c.live = false; Call(c, "OnDisable"); }
			if (c.awoken) Call(c, "OnDestroy");
			c.go.comps.Remove(c); comps.Remove(c);
			routines.RemoveAll(r => r.who == c); invokes.RemoveAll(i => i.who == c);
			c.dead = true;
		} else o.dead = true;
	}
}
}
