// Stand-in for the game engine's object model (Object, Instantiate, Destroy, Debug, attributes): only members the game calls, written from its callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine {
/// <summary>
/// DontDestroyOnLoad on a child object marks that object's root to survive, whereas Unity only
/// warns and keeps nothing when the object is not a root.
/// </summary>
public class Object {
	string n;
	internal bool dead;
	public virtual string name { get => n; set => n = value; }
	public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.dead;
	public static bool operator ==(Object a, Object b) { bool x = a, y = b; return x || y ? ReferenceEquals(a, b) : true; }
	public static bool operator !=(Object a, Object b) => !(a == b);
	public override bool Equals(object o) => o is Object b ? this == b : o == null && !this;
	public override int GetHashCode() => base.GetHashCode();
	public override string ToString() => name + " (" + GetType().Name + ")";
	// Takes effect at the end of the frame (or after t seconds of game time).
	public static void Destroy(Object o, float t = 0) { if (o) EngineHost.doomed.Add(new KeyValuePair<Object, double>(o, EngineHost.now + t)); }
	public static void DestroyObject(Object o, float t = 0) => Destroy(o, t);
	public static void DestroyImmediate(Object o) => EngineHost.Kill(o);
	public static void DontDestroyOnLoad(Object o) { var g = o as GameObject ?? (o as Component)?.gameObject; if (g) g.transform.root.gameObject.keep = true; }
	public static Object Instantiate(Object o) => Copy(o, null, null);
	public static Object Instantiate(Object o, Vector3 p, Quaternion r) => Copy(o, p, r);
	public static T Instantiate<T>(T o) where T : Object => (T)Copy(o, null, null);
	public static T Instantiate<T>(T o, Vector3 p, Quaternion r) where T : Object => (T)Copy(o, p, r);
	public static T Instantiate<T>(T o, Transform parent) where T : Object => (T)Copy(o, null, null, parent);
	public static Object[] FindObjectsOfType(Type t) {
		var l = typeof(Component).IsAssignableFrom(t) ? EngineHost.comps.Where(c => t.IsInstanceOfType(c) && !c.dead && c.go.activeInHierarchy).Cast<Object>()
			: EngineHost.objs.Where(g => t.IsInstanceOfType(g) && g.activeInHierarchy).Cast<Object>();
		var a = l.ToArray(); var r = (Object[])Array.CreateInstance(t, a.Length); Array.Copy(a, r, a.Length); return r;
	}
	public static Object FindObjectOfType(Type t) => FindObjectsOfType(t).FirstOrDefault();
	public static T[] FindObjectsOfType<T>() where T : Object => (T[])FindObjectsOfType(typeof(T));
	public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));

	// A copy of the whole hierarchy; references into the source hierarchy lead into the copy.
	static Object Copy(Object o, Vector3? p, Quaternion? r, Transform parent = null) {
		var c = o as Component; var s = c ? c.gameObject : o as GameObject;
		if (!s) { var k = (Object)o.MemberwiseClone(); k.name = o.name + "(Clone)"; return k; }
		var map = new Dictionary<Object, Object>();
		var g = Dup(s, map);
		foreach (var kv in map)
			if (kv.Key is Component sc) {
				var dc = (Component)kv.Value;
				// Every instance field declared below the engine base classes is copied, public or
				// private, serialized or not, with references into the source hierarchy pointed at
				// their copies; Unity copies only serialized fields.
				for (var t = sc.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Transform); t = t.BaseType)
					foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
						f.SetValue(dc, Remap(f.GetValue(sc), map));
				dc.on = sc.on; dc.Cloned();
			}
		g.name = s.name + "(Clone)";
		var tr = g.transform;
		if (parent) tr.SetParent(parent, false);
		else { tr.position = p ?? s.transform.position; tr.rotation = r ?? s.transform.rotation; }
		EngineHost.Refresh(g);
		return c ? map[c] : g;
	}
	static GameObject Dup(GameObject s, Dictionary<Object, Object> map) {
		var g = new GameObject(s.name) { tag = s.tag, layer = s.layer, self = s.self };
		if (s.transform is RectTransform) g.Add(typeof(RectTransform));
		g.transform.CopyLocal(s.transform);
		map[s] = g; map[s.transform] = g.transform;
		foreach (var c in s.comps) if (!(c is Transform)) map[c] = g.Add(c.GetType());
		foreach (var k in s.transform.kids) { var d = Dup(k.gameObject, map).transform; d.p = g.transform; g.transform.kids.Add(d); }
		return g;
	}
	static object Remap(object v, Dictionary<Object, Object> map) {
		if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
		if (v is Array a && a.Rank == 1) {
			var b = (Array)a.Clone();
			if (!a.GetType().GetElementType().IsPrimitive) for (int i = 0; i < a.Length; i++) b.SetValue(Remap(a.GetValue(i), map), i);
			return b;
		}
		if (v is IList l && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>)) {
			var n = (IList)Activator.CreateInstance(v.GetType()); foreach (var x in l) n.Add(Remap(x, map)); return n;
		}
		return v;
	}
}
public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
public enum HideFlags { None }
public class HideInInspector : Attribute { }
public class SerializeField : Attribute { }
public class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class RequireComponent : Attribute {
	public Type m_Type0;
	public RequireComponent(Type t) { m_Type0 = t; }
}
public static class Debug {
	/// <summary>
	/// Log, warnings and errors go to standard error as plain text with a prefix, with no stack
	/// trace or context object, unlike Unity's console.
	/// </summary>
	public static void Log(object m) => Console.Error.WriteLine(m);
	public static void LogWarning(object m) => Console.Error.WriteLine("Warning: " + m);
	public static void LogError(object m) => Console.Error.WriteLine("Error: " + m);
	public static void LogException(Exception e) => Console.Error.WriteLine("Exception: " + e);
}
}
