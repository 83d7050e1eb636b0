// Stand-in for the game engine's audio and animation (AudioSource, Animation, Animator): only members the game calls, written from its callers; nothing is heard or drawn, only timed.
using System.Collections.Generic;
using System.Linq;
namespace UnityEngine {
public class AudioClip : Object { public float length; }
public enum AudioRolloffMode { Logarithmic, Linear, Custom }
// Plays for the clip's length on the game clock.
public class AudioSource : Behaviour {
	public AudioClip clip;
	public bool loop, playOnAwake = true, mute;
	public float volume = 1, pitch = 1, minDistance = 1, maxDistance = 500;
	public AudioRolloffMode rolloffMode;
	double end = -1;
	public bool isPlaying => EngineHost.now < end;
	public void Play() { end = clip ? EngineHost.now + (loop ? double.MaxValue / 2 : clip.length) : -1; }
	public void PlayOneShot(AudioClip c, float v = 1) { }
	public void Stop() { end = -1; }
	public static void PlayClipAtPoint(AudioClip c, Vector3 p, float v = 1) { }
}
public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
public class AnimationClip : Object { public float length = 1; public WrapMode wrapMode; }
public class AnimationState {
	public string name; public AnimationClip clip;
	public WrapMode wrapMode; public float speed = 1, weight = 1;
	internal double start = -1;
	public float length => clip.length;
	public float time { get => start < 0 ? 0 : (float)(EngineHost.now - start) * speed; set => start = EngineHost.now - value / speed; }
	public bool enabled { get => start >= 0 && (wrapMode == WrapMode.Loop || wrapMode == WrapMode.PingPong || wrapMode == WrapMode.ClampForever || time < length); set { if (!value) start = -1; } }
}
// Named states: a Once state stops after its clip length (over speed), a Loop state runs on.
public class Animation : Behaviour {
	Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
	public AnimationClip clip;
	WrapMode wm;
	// Sets every state's wrap mode, and the default of states added later.
	public WrapMode wrapMode { get => wm; set { wm = value; foreach (var s in states.Values) s.wrapMode = value; } }
	public void AddClip(AnimationClip c, string n) => states[n] = new AnimationState { name = n, clip = c, wrapMode = c.wrapMode != 0 ? c.wrapMode : wm };
	public AnimationState this[string n] { get { if (!states.ContainsKey(n)) AddClip(new AnimationClip { name = n }, n); return states[n]; } }
	public AnimationClip GetClip(string n) => states.TryGetValue(n, out var s) ? s.clip : null;
	public int GetClipCount() => states.Count;
	public bool Play() => clip && Play(clip.name);
	// A state already playing goes on without rewinding; the others stop.
	public bool Play(string n) { var p = this[n]; foreach (var s in states.Values) if (s != p) s.start = -1; if (!p.enabled) p.start = EngineHost.now; return true; }
	public void CrossFade(string n) => Play(n);
	public void CrossFade(string n, float fade) => Play(n);
	public void Stop() { foreach (var s in states.Values) s.start = -1; }
	public void Stop(string n) => this[n].enabled = false;
	public bool IsPlaying(string n) => states.TryGetValue(n, out var s) && s.enabled;
	public bool isPlaying => states.Values.Any(s => s.enabled);
	internal override void Cloned() => states = states.ToDictionary(k => k.Key, k => new AnimationState { name = k.Value.name, clip = k.Value.clip, wrapMode = k.Value.wrapMode, speed = k.Value.speed });
}
public struct AnimatorStateInfo {
	internal string n; internal float t;
	public bool IsName(string name) => n == name;
	public float normalizedTime => t;
}
// The int parameter's value picks a state from the table the scene gives with AddState; -1 keeps the current one.
public class Animator : Behaviour {
	Dictionary<int, KeyValuePair<string, float>> table = new Dictionary<int, KeyValuePair<string, float>>();
	int cur = int.MinValue; double since;
	public float speed = 1;
	public void AddState(int value, string fullName, float length) { table[value] = new KeyValuePair<string, float>(fullName, length); if (cur == int.MinValue) { cur = value; since = EngineHost.now; } }
	public static int StringToHash(string n) => n.GetHashCode();
	public void SetInteger(int id, int v) { if (v != cur && table.ContainsKey(v)) { cur = v; since = EngineHost.now; } }
	public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) =>
		table.TryGetValue(cur, out var s) ? new AnimatorStateInfo { n = s.Key, t = (float)(EngineHost.now - since) * speed / s.Value } : new AnimatorStateInfo();
}
}
