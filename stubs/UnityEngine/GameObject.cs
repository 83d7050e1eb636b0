// Stand-in for the game engine's GameObject: only members the game calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine {
public sealed class GameObject : Object {
	internal List<Component> comps = new List<Component>();
	internal bool self = true, prefab, keep;
	public string tag = "Untagged";
	public int layer;
	public Transform transform { get; internal set; }
	public GameObject() : this("New Game Object") { }
	public GameObject(string name, params Type[] types) {
		this.name = name;
		transform = (Transform)Add(typeof(Transform));
		EngineHost.objs.Add(this);
		foreach (var t in types) AddComponent(t);
	}
	public GameObject gameObject => this;
	public bool activeSelf => self;
	// Active when it and all its parents are, in the scene (never inside a prefab).
	public bool activeInHierarchy { get { for (var t = transform; ; t = t.p) { if (!t.go.self) return false; if (t.p == null) return !t.go.prefab && !dead; } } }
	[Obsolete] public bool active { get => activeInHierarchy; set => SetActive(value); }
	public void SetActive(bool v) { if (self == v) return; self = v; EngineHost.Refresh(this); }
	public void SetActiveRecursively(bool v) { self = v; foreach (Transform k in transform) k.gameObject.SetActiveRecursively(v); EngineHost.Refresh(this); }
	public bool CompareTag(string t) => tag == t;

	internal Component Add(Type t) {
		if (typeof(Transform).IsAssignableFrom(t) && transform != null) {
			if (t.IsInstanceOfType(transform)) return transform;
			var o = transform; var r = (Transform)Activator.CreateInstance(t, true);
			r.go = this; r.CopyLocal(o); r.p = o.p; r.kids = o.kids;
			foreach (var k in r.kids) k.p = r;
			if (o.p) o.p.kids[o.p.kids.IndexOf(o)] = r;
			comps[comps.IndexOf(o)] = r; EngineHost.comps[EngineHost.comps.IndexOf(o)] = r;
			return transform = r;
		}
		foreach (RequireComponent a in t.GetCustomAttributes(typeof(RequireComponent), true))
			if (!GetComponent(a.m_Type0)) AddComponent(a.m_Type0);
		var c = (Component)Activator.CreateInstance(t, true);
		c.go = this; comps.Add(c); EngineHost.comps.Add(c);
		return c;
	}
	public Component AddComponent(Type t) { var c = Add(t); EngineHost.Wake(c); return c; }
	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
	public Component GetComponent(Type t) => comps.FirstOrDefault(c => t.IsInstanceOfType(c) && !c.dead);
	public Component GetComponent(string t) => comps.FirstOrDefault(c => c.GetType().Name == t && !c.dead);
	public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
	public T[] GetComponents<T>() => comps.OfType<T>().ToArray();
	public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
	public T[] GetComponentsInChildren<T>(bool inactive = false) { var l = new List<T>(); Collect(l, inactive); return l.ToArray(); }
	void Collect<T>(List<T> l, bool inactive) {
		if (!inactive && !self) return;
		l.AddRange(comps.OfType<T>()); foreach (var k in transform.kids) k.go.Collect(l, inactive);
	}
	public T GetComponentInParent<T>() { for (var t = transform; t; t = t.p) { var c = t.go.GetComponent<T>(); if (c != null) return c; } return default(T); }

	public void SendMessage(string m, object v = null, SendMessageOptions o = SendMessageOptions.RequireReceiver) => Check(Send(m, v), m, o);
	public void SendMessage(string m, SendMessageOptions o) => SendMessage(m, null, o);
	public void SendMessageUpwards(string m, object v = null, SendMessageOptions o = SendMessageOptions.RequireReceiver) {
		bool got = false; for (var t = transform; t; t = t.p) got |= t.go.Send(m, v); Check(got, m, o);
	}
	public void SendMessageUpwards(string m, SendMessageOptions o) => SendMessageUpwards(m, null, o);
	public void BroadcastMessage(string m, object v = null, SendMessageOptions o = SendMessageOptions.RequireReceiver) => Check(Broadcast(m, v), m, o);
	bool Broadcast(string m, object v) { bool got = Send(m, v); foreach (var k in transform.kids.ToArray()) got |= k.go.Broadcast(m, v); return got; }
	// Every script of an active object with a method of that name (any access) receives it.
	bool Send(string m, object v) {
		if (!activeInHierarchy) return false;
		bool got = false;
		foreach (var c in comps.ToArray()) if (c is MonoBehaviour && !c.dead) got |= EngineHost.Call(c, m, v, v != null);
		return got;
	}
	void Check(bool got, string m, SendMessageOptions o) { if (!got && o == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + m + " has no receiver! (" + name + ")"); }

	/// <summary>
	/// A name holding '/' is compared whole against object names here, so it finds nothing unless
	/// an object has that exact name; Unity treats such a name as a path through the hierarchy.
	/// </summary>
	public static GameObject Find(string n) => EngineHost.objs.FirstOrDefault(g => g.name == n && g.activeInHierarchy);
	/// <summary>
	/// Any string is accepted as a tag in this stub, so an undefined tag just yields an empty
	/// array; Unity throws for a tag that is not defined.
	/// </summary>
	public static GameObject[] FindGameObjectsWithTag(string t) => EngineHost.objs.Where(g => g.tag == t && g.activeInHierarchy).ToArray();
	public static GameObject FindGameObjectWithTag(string t) => FindGameObjectsWithTag(t).FirstOrDefault();
	public static GameObject FindWithTag(string t) => FindGameObjectWithTag(t);
}
}
