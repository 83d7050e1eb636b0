using UnityEngine;
using B = Build;

// The points of maps 1..3 as RoleI, GameManagerR and ModeManager look them up, and the role
// prefabs of a map scene: blank bodies with the real role, animation and sound components.
public static class MapRoles {
	const int posCount = 3;

	public static void Build(GameResR res) {
		GameObject players = B.Go("PlayerPosition", null, "PlayerPosition");
		GameObject spawns = B.Go("GenerateGangstersPoints", null, "GenerateGangstersPoints");
		for (int i = 1; i <= MapManager.mapCount; i++) {
			GameObject pm = B.Go("Map" + i, players), sm = B.Go("Map" + i, spawns);
			for (int n = 0; n < posCount; n++) {
				// The player starts near the west side facing east, the roles spread over a 40x40 area.
				Transform p = B.Go("PlayerPos" + n, pm).transform;
				p.position = new Vector3(-18, 0, -10 + 10 * n);
				p.rotation = Quaternion.Euler(0, 90, 0);
				GameObject pos = B.Go("Pos" + n, sm);
				Points(pos, "FreePoint", 6, 8 + n);
				Points(pos, "HidePoint", 4, 15);
				Points(pos, "BombPoint", 3, -5);
				Points(pos, "HostagePoint", 3, 0);
			}
		}

		res.gangster = Gangster<GangsterQ>("Gangster");
		res.gangsterSniper = Gangster<GangsterSniperQ>("GangsterSniper");
		res.zombie1 = Zombie("Zombie1", 100);
		res.zombie2 = Zombie("Zombie2", 100);
		res.mediumBoss = Zombie("MediumBoss", 300);
		res.boss = Zombie("Boss", 600);

		GameObject h = res.hostage = EngineHost.Prefab("Hostage");
		h.AddComponent<Hostage>();
		Animator an = h.AddComponent<Animator>();
		an.AddState(0, "Base Layer.up", 1.5f);
		an.AddState(1, "Base Layer.down", 1);
		an.AddState(2, "Base Layer.stand", 1);
		an.AddState(3, "Base Layer.walk", 1);
		h.AddComponent<NavMeshAgent>().speed = 3;

		GameObject ex = EngineHost.Prefab("Explosion");
		ex.tag = "EF";
		ex.AddComponent<DestroyEffect>().duration = 1;
		res.bomb = EngineHost.Prefab("Bomb");
		res.bomb.AddComponent<BreakBomb>().explosionEffect = ex.transform;
		res.bomb.AddComponent<BoxCollider>();
	}

	// A group of points along z at x, facing the player's side.
	static void Points(GameObject parent, string name, int count, float x) {
		GameObject g = B.Go(name, parent);
		for (int k = 0; k < count; k++) {
			Transform t = B.Go(name + k, g).transform;
			t.position = new Vector3(x + 3 * (k % 2), 0, -16 + 32f * k / count);
			t.rotation = Quaternion.Euler(0, -90, 0);
		}
	}

	static GameObject Gangster<T>(string name) where T : GangsterQ {
		GameObject g = EngineHost.Prefab(name);
		T q = Role<T>(g, 100, 2, 1);
		q.fireEffectParticleSystem = B.Add<ParticleSystem>("MuzzleFlash", g);
		Animation a = g.AddComponent<Animation>();
		foreach (string d in new string[] { "death1", "death2", "death3", "death_crouch" }) Clip(a, d, 1);
		foreach (string m in new string[] { "", "_m" }) {
			foreach (string s in new string[] { "idle", "crouch_idle", "run", "walk", "shoot", "walk_shoot", "run_shoot", "crouch_shoot" }) Clip(a, s + m, 1);
			foreach (string s in new string[] { "run_reload", "crouch_reload", "stand_reload" }) Clip(a, s + m, 1.5f);
		}
		g.AddComponent<GangsterQAnim>();
		g.AddComponent<QGangsterSoundController>();
		return g;
	}

	static GameObject Zombie(string name, float blood) {
		GameObject g = EngineHost.Prefab(name);
		Role<ZombieQ>(g, blood, 5, 1);
		Animation a = g.AddComponent<Animation>();
		foreach (string s in new string[] { "idle", "walk", "walk2", "walk3", "attack", "attack2", "attack3", "death" }) Clip(a, s, 1);
		Clip(a, "hited", 0.5f);
		g.AddComponent<ZombieQAnim>();
		ZBSound zs = g.AddComponent<ZBSound>();
		zs.zombieSound = B.Clips("roar", 2);
		zs.zombieDie = B.Clips("zombieDie", 2);
		zs.zombieAttack = B.Clips("bite", 2);
		zs.hited = B.Clip("zombieHited");
		return g;
	}

	// Tuning shared by the roles; walls are BoxColliders on layer 8, which the sight line checks.
	static T Role<T>(GameObject g, float blood, float force, float interval) where T : RoleI {
		T r = g.AddComponent<T>();
		r.blood = r.fullBlood = blood;
		r.defense = 1;
		r.attackforce = force;
		r.SetAttackTimeInterval(interval);
		r.hitPlayRandom = 0.5f;
		r.roleAi = 30;
		r.layerMask = 1 << 8;
		// The model's body and head carry the colliders a shot hits, tagged for the blood effect.
		B.Go("Body", g, "GangsterBody").AddComponent<BoxCollider>();
		r.headObj = B.Go("Head", g, "GangsterHead").transform;
		r.headObj.localPosition = new Vector3(0, 1.7f, 0);
		r.headObj.gameObject.AddComponent<BoxCollider>();
		g.AddComponent<NavMeshAgent>();
		g.AddComponent<BoxCollider>();
		return r;
	}

	static void Clip(Animation a, string name, float length) {
		a.AddClip(new AnimationClip { name = name, length = length }, name);
	}
}
