// Stand-in for the game engine's physics, particles and navigation (Physics.Linecast, colliders, Rigidbody, ParticleSystem, NavMeshAgent): only members the game calls, written from its callers.
using System;
using System.Linq;
namespace UnityEngine {
public struct LayerMask {
	public int value;
	public static implicit operator int(LayerMask m) => m.value;
	public static implicit operator LayerMask(int v) => new LayerMask { value = v };
	public static int NameToLayer(string n) => -1;
}
public struct RaycastHit {
	public Collider collider;
	public Vector3 point, normal;
	public float distance;
	public Transform transform => collider ? collider.transform : null;
}
public class Collider : Component {
	public bool enabled { get => on; set => on = value; }
	public bool isTrigger;
}
public class BoxCollider : Collider {
	public Vector3 center, size = Vector3.one;
}
public class SphereCollider : Collider { public Vector3 center; public float radius = 0.5f; }
public class CapsuleCollider : Collider { public Vector3 center; public float radius = 0.5f, height = 2; }
public enum ForceMode { Force, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
// Keeps a velocity only: forces as mass 1 over one step.
public class Rigidbody : Component {
	public Vector3 velocity;
	public float mass = 1;
	public bool isKinematic, useGravity = true;
	public void AddForce(Vector3 f, ForceMode m = ForceMode.Force) => velocity += m == ForceMode.VelocityChange ? f : m == ForceMode.Impulse ? f / mass : f * EngineHost.step / (m == ForceMode.Force ? mass : 1);
}
public static class Physics {
	public const int DefaultRaycastLayers = -5;
	// Enabled box colliders on active objects of the mask's layers, as world axis-aligned boxes; the nearest hit.
	public static bool Linecast(Vector3 a, Vector3 b, out RaycastHit hit, int mask = DefaultRaycastLayers) {
		hit = default(RaycastHit); float best = 2;
		var d = b - a;
		foreach (var c in Object.FindObjectsOfType<BoxCollider>().Where(c => c.on && (mask & 1 << c.gameObject.layer) != 0)) {
			var t = c.transform; var h = Vector3.Scale(c.size, t.lossyScale) / 2; var o = t.position + c.center;
			float t0 = 0, t1 = 1; int ax = -1; float sn = 0;
			for (int i = 0; i < 3 && t0 <= t1; i++) {
				float p = i == 0 ? a.x - o.x : i == 1 ? a.y - o.y : a.z - o.z, v = i == 0 ? d.x : i == 1 ? d.y : d.z, e = Math.Abs(i == 0 ? h.x : i == 1 ? h.y : h.z);
				if (Math.Abs(v) < 1e-9f) { if (Math.Abs(p) > e) t1 = -1; continue; }
				float u = (-e - p) / v, w = (e - p) / v;
				if (u > w) { var x = u; u = w; w = x; }
				if (u > t0) { t0 = u; ax = i; sn = -Math.Sign(v); }
				t1 = Math.Min(t1, w);
			}
			if (t0 <= t1 && t0 < best) {
				best = t0;
				hit = new RaycastHit { collider = c, point = a + d * t0, distance = d.magnitude * t0, normal = ax < 0 ? -d.normalized : new Vector3(ax == 0 ? sn : 0, ax == 1 ? sn : 0, ax == 2 ? sn : 0) };
			}
		}
		return best <= 1;
	}
	public static bool Linecast(Vector3 a, Vector3 b) => Linecast(a, b, out _);
	public static bool Linecast(Vector3 a, Vector3 b, int mask) => Linecast(a, b, out _, mask);
}
public class ParticleSystem : Component {
	public float startSize = 1, startSpeed = 5;
	public bool isPlaying { get; private set; }
	public void Play() => isPlaying = true;
	public void Stop() => isPlaying = false;
}
public class ParticleEmitter : Component { public int particleCount; public bool emit = true; }
// Moves straight to the destination on the x/z plane at speed, facing the way it goes; once
// stopped it stays still until Resume or a new destination sets it going again.
public class NavMeshAgent : Behaviour {
	public float speed = 3.5f, angularSpeed = 120, acceleration = 8, stoppingDistance;
	Vector3 dest; bool hasDest, stopped;
	public Vector3 destination { get => dest; set => SetDestination(value); }
	public bool SetDestination(Vector3 p) { dest = p; hasDest = true; stopped = false; return true; }
	public void Stop() => stopped = true;
	public void Resume() => stopped = false;
	public bool hasPath => hasDest;
	public float remainingDistance { get { var d = dest - transform.position; d.y = 0; return d.magnitude; } }
	internal override void Tick() {
		if (!hasDest || stopped) return;
		var p = transform.position; var d = dest - p; d.y = 0;
		if (d.magnitude < 1e-4f) return;
		transform.rotation = Quaternion.LookRotation(d);
		var n = Vector3.MoveTowards(p, new Vector3(dest.x, p.y, dest.z), speed * Time.deltaTime);
		transform.position = n;
	}
}
}
