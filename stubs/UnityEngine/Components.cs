// Stand-in for the game engine's Component, Behaviour, MonoBehaviour, Transform and RectTransform: only members the game calls, written from its callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine {
public class Component : Object {
	internal GameObject go;
	internal bool on = true, awoken, live, started;
	public GameObject gameObject => go;
	public Transform transform => go.transform;
	public override string name { get => go.name; set => go.name = value; }
	public string tag { get => go.tag; set => go.tag = value; }
	public bool CompareTag(string t) => go.tag == t;
	public Component GetComponent(Type t) => go.GetComponent(t);
	public T GetComponent<T>() => go.GetComponent<T>();
	public T[] GetComponents<T>() => go.GetComponents<T>();
	public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
	public T[] GetComponentsInChildren<T>(bool inactive = false) => go.GetComponentsInChildren<T>(inactive);
	public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
	public void SendMessage(string m, object v = null, SendMessageOptions o = SendMessageOptions.RequireReceiver) => go.SendMessage(m, v, o);
	public void SendMessage(string m, SendMessageOptions o) => go.SendMessage(m, o);
	public void SendMessageUpwards(string m, object v = null, SendMessageOptions o = SendMessageOptions.RequireReceiver) => go.SendMessageUpwards(m, v, o);
	public void SendMessageUpwards(string m, SendMessageOptions o) => go.SendMessageUpwards(m, o);
	public void BroadcastMessage(string m, object v = null, SendMessageOptions o = SendMessageOptions.RequireReceiver) => go.BroadcastMessage(m, v, o);
	internal virtual void Tick() { }
	internal virtual void Cloned() { }
}
public class Behaviour : Component {
	public bool enabled { get => on; set { on = value; if (awoken) EngineHost.Wake(this); } }
	public bool isActiveAndEnabled => live;
}
public class MonoBehaviour : Behaviour {
	public static void print(object m) => Debug.Log(m);
	public bool useGUILayout;
	public void Invoke(string m, float t) => InvokeRepeating(m, t, 0);
	public void InvokeRepeating(string m, float t, float rate) => EngineHost.invokes.Add(new EngineHost.Inv { who = this, m = m, at = EngineHost.now + t, rate = rate });
	public void CancelInvoke() => EngineHost.invokes.RemoveAll(i => i.who == this);
	public void CancelInvoke(string m) => EngineHost.invokes.RemoveAll(i => i.who == this && i.m == m);
	public bool IsInvoking(string m) => EngineHost.invokes.Any(i => i.who == this && i.m == m);
	// Runs at once up to its first yield, then resumes each frame after Update.
	public Coroutine StartCoroutine(IEnumerator e) => Coroutine.Start(this, e, null);
	/// <summary>
	/// A name with no matching method gives null here and logs nothing, whereas Unity logs an error
	/// that the coroutine couldn't be started.
	/// </summary>
	public Coroutine StartCoroutine(string m, object v = null) {
		var mi = EngineHost.Method(GetType(), m, v != null);
		var e = (IEnumerator)mi?.Invoke(this, mi.GetParameters().Length == 0 ? null : new[] { v });
		return e == null ? null : Coroutine.Start(this, e, m);
	}
	public void StopCoroutine(string m) => EngineHost.routines.RemoveAll(r => r.who == this && r.m == m);
	public void StopCoroutine(IEnumerator e) => EngineHost.routines.RemoveAll(r => r.who == this && r.st.Contains(e));
	public void StopCoroutine(Coroutine c) => EngineHost.routines.Remove(c);
	public void StopAllCoroutines() => EngineHost.routines.RemoveAll(r => r.who == this);
}
public class Transform : Component, IEnumerable {
	internal Vector3 lp, ls = Vector3.one;
	internal Quaternion lr = Quaternion.identity;
	internal Transform p;
	internal List<Transform> kids = new List<Transform>();
	internal void CopyLocal(Transform s) { lp = s.lp; lr = s.lr; ls = s.ls; }
	public Transform parent { get => p; set => SetParent(value); }
	// Keeps the world position, rotation and scale unless told otherwise.
	public void SetParent(Transform np, bool worldStays = true) {
		Vector3 wp = position, sc = lossyScale; var wr = rotation;
		p?.kids.Remove(this); p = np; np?.kids.Add(this);
		if (worldStays) { position = wp; rotation = wr; var q = np ? np.lossyScale : Vector3.one; ls = new Vector3(sc.x / q.x, sc.y / q.y, sc.z / q.z); }
		EngineHost.Refresh(go);
	}
	public Transform root { get { var t = this; while (t.p) t = t.p; return t; } }
	public int childCount => kids.Count;
	public Transform GetChild(int i) => kids[i];
	public IEnumerator GetEnumerator() => kids.ToList().GetEnumerator();
	public bool IsChildOf(Transform t) { for (var x = this; x; x = x.p) if (x == t) return true; return false; }
	// A child by name, or a path of names split by '/'.
	public Transform Find(string n) {
		var t = this;
		foreach (var s in n.Split('/')) if ((t = t.kids.FirstOrDefault(k => k.name == s)) == null) return null;
		return t;
	}
	public Transform FindChild(string n) => Find(n);
	public Vector3 localPosition { get => lp; set => lp = value; }
	public Quaternion localRotation { get => lr; set => lr = value; }
	public Vector3 localScale { get => ls; set => ls = value; }
	public Vector3 localEulerAngles { get => lr.eulerAngles; set => lr = Quaternion.Euler(value); }
	public Vector3 lossyScale => p ? Vector3.Scale(p.lossyScale, ls) : ls;
	public Vector3 position { get => p ? p.TransformPoint(lp) : lp; set => lp = p ? p.InverseTransformPoint(value) : value; }
	public Quaternion rotation { get => p ? p.rotation * lr : lr; set => lr = p ? Quaternion.Inverse(p.rotation) * value : value; }
	public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
	public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
	public Vector3 right => rotation * Vector3.right;
	public Vector3 up => rotation * Vector3.up;
	public Vector3 TransformPoint(Vector3 v) { v = lp + lr * Vector3.Scale(ls, v); return p ? p.TransformPoint(v) : v; }
	public Vector3 InverseTransformPoint(Vector3 w) { if (p) w = p.InverseTransformPoint(w); var v = Quaternion.Inverse(lr) * (w - lp); return new Vector3(v.x / ls.x, v.y / ls.y, v.z / ls.z); }
	public Vector3 TransformDirection(Vector3 d) => rotation * d;
	public Vector3 InverseTransformDirection(Vector3 d) => Quaternion.Inverse(rotation) * d;
	public void LookAt(Transform t) => LookAt(t.position);
	public void LookAt(Vector3 t) => LookAt(t, Vector3.up);
	public void LookAt(Vector3 t, Vector3 up) => rotation = Quaternion.LookRotation(t - position, up);
	public void Translate(Vector3 d) => position += TransformDirection(d);
	public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
	public void Rotate(Vector3 e) => lr = lr * Quaternion.Euler(e);
	public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
}
public class RectTransform : Transform {
	public Vector2 anchoredPosition, sizeDelta, anchorMin, anchorMax, pivot = new Vector2(0.5f, 0.5f);
	/// <summary>
	/// The size here is sizeDelta alone, so anchorMin and anchorMax change nothing; in Unity the
	/// rect also widens by the anchor spread times the parent's size, and sizeDelta equals the size
	/// only when both anchors meet.
	/// </summary>
	public Rect rect => new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y);
	// Corners from bottom left, clockwise, in local space.
	public void GetLocalCorners(Vector3[] c) {
		var r = rect;
		c[0] = new Vector3(r.xMin, r.yMin); c[1] = new Vector3(r.xMin, r.yMax); c[2] = new Vector3(r.xMax, r.yMax); c[3] = new Vector3(r.xMax, r.yMin);
	}
	public void GetWorldCorners(Vector3[] c) { GetLocalCorners(c); for (int i = 0; i < 4; i++) c[i] = TransformPoint(c[i]); }
}
}
