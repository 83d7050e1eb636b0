/*
 * Keeps the chosen mode and the highest opened zombie level in PlayerPrefs, and builds each
 * round's roles. CreateModeRoles resets every mode's counters, finds the spawn group for the
 * current map and level, then spawns zombies, bombs, hostages or gangsters. Put picks each spawn
 * point from that group, and the group is kept in a field, so AddGangster needs CreateModeRoles to
 * have run in the scene.
 */
using UnityEngine;

public class ModeManager {
	public const string CurMode = "M.curMode";
	public const string ZombieModeLevel = "M.zombieModeLevel";

	public GameMode curMode;
	// The highest zombie level opened, 1 at first.
	public int zombieModeLevel;
	private Transform points;
	private int roleCount;

	public ModeManager(){
		// An unsaved mode reads as 0, CompetitiveMode.
		curMode = (GameMode)PreviewLabs.PlayerPrefs.GetInt(CurMode, 0);
		zombieModeLevel = PreviewLabs.PlayerPrefs.GetInt(ZombieModeLevel, 1);
	}
	public GameMode getCurMode(){
		return curMode;
	}
	public void setCurMode(GameMode mode){
		curMode = mode;
		PreviewLabs.PlayerPrefs.SetInt(CurMode, (int)mode);
		PreviewLabs.PlayerPrefs.Flush();
	}
	public void setZombieModeLevel(int level){
		zombieModeLevel = level;
		PreviewLabs.PlayerPrefs.SetInt(ZombieModeLevel, level);
		PreviewLabs.PlayerPrefs.Flush();
	}

	/// <summary>
	/// Resets the round's counters and puts the mode's roles at the points of the current map and
	/// level, as RoleI.StartRole finds them.
	/// </summary>
	public void CreateModeRoles(){
		GangsterQModeManager.killedCount = GangsterQModeManager.headshots = 0;
		EliteQModeManager.killedCount = EliteQModeManager.headshots = 0;
		ZombieQModeManager.killedCount = ZombieQModeManager.headshots = 0;
		ZombieQModeManager.zombiesCount = ZombieQModeManager.bossCount = ZombieQModeManager.mediumBossCount = 0;
		// Every mode's counters are reset, not only the current one, so nothing carries over from
		// the last round.
		ZombieQModeManager.crystalBlood = 100;
		BreakBombModeManager.hasBreakedBombCount = BreakBombModeManager.needBreakBombCount = 0;
		HostageRescueModeManager.hasRescueHostageCount = HostageRescueModeManager.needRescueHostageCount = 0;
		BreakBombModeManager.playTime = HostageRescueModeManager.playTime = Time.time;
		BreakBombModeManager.timeLimit = HostageRescueModeManager.timeLimit = 300;
		RoleI.playerTag = RoleI.towardTag = "Player";
		RoleI.playerObj = RoleI.towardPlayer = null;
		roleCount = 0;
		MapManager map = GameR.mapManager;
		int level = LevelModeManager.curSelectLevel;
		// The spawn group cycles with the level: with 3 player positions, level 1 uses Pos0, level
		// 3 uses Pos2 and level 4 uses Pos0 again.
		points = GameObject.FindGameObjectWithTag("GenerateGangstersPoints").transform.FindChild("Map" + map.GetCurMapIndex())
			.FindChild("Pos" + ((level - 1) % map.GetMapByIndex(map.GetCurMapIndex() - 1).playerPosCount));
		GameResR res = GamePlayR.gameRes;
		// Four gangsters unless the mode sets its own count; Elite spawns four and returns without
		// setting gangstersCount.
		int n = 4;
		switch(curMode){
		case GameMode.ZombieMode:
			int zl = ZombieQModeManager.curSelectLevel;
			// Level 3 gives 4 + 3 * 2 = 10 zombies, alternating the two prefabs, plus one boss,
			// since 3 % 3 is 0.
			ZombieQModeManager.zombiesCount = NumericalZombieModeManager.getEnemyCountUnBoss(zl);
			// A medium boss every second level, a boss every third.
			ZombieQModeManager.mediumBossCount = zl % 2 == 0 ? 1 : 0;
			ZombieQModeManager.bossCount = zl % 3 == 0 ? 1 : 0;
			for(int i = 0; i < ZombieQModeManager.zombiesCount; i++){
				AddZombie(i % 2 == 0 ? res.zombie1 : res.zombie2, i % 2 == 0 ? ZType.Zombie1 : ZType.Zombie2, ZMB.Zombie);
			}
			for(int i = 0; i < ZombieQModeManager.mediumBossCount; i++){
				AddZombie(res.mediumBoss, ZType.Zombie2, ZMB.MediumBoss);
			}
			for(int i = 0; i < ZombieQModeManager.bossCount; i++){
				AddZombie(res.boss, ZType.Boss, ZMB.Boss);
			}
			return;
		case GameMode.EliteMode:
			for(int i = 0; i < n; i++){
				AddGangster(i);
			}
			return;
		case GameMode.BreakBomb:
		case GameMode.LevelMode:
			// Level 2 gives 3 gangsters and 2 bombs; from level 4 on, 5 gangsters and 3 bombs.
			n = NumericalBreakBombModeManager.getGangstersCount(level);
			BreakBombModeManager.needBreakBombCount = NumericalBreakBombModeManager.getNeedBreakBombCount(level);
			for(int i = 0; i < BreakBombModeManager.needBreakBombCount; i++){
				Put(res.bomb, "BombPoint", "Bomb" + i, i);
			}
			break;
		case GameMode.HostageRescue:
			n = NumericalHostageRescueModeManager.getGangstersCount(level);
			HostageRescueModeManager.needRescueHostageCount = NumericalHostageRescueModeManager.getNeedRescueHostageCount(level);
			for(int i = 0; i < HostageRescueModeManager.needRescueHostageCount; i++){
				Put(res.hostage, "HostagePoint", "Hostage" + i, i);
			}
			break;
		}
		// Competitive, Knife and Sniper modes match no case and keep n = 4.
		GangsterQModeManager.gangstersCount = n;
		for(int i = 0; i < n; i++){
			AddGangster(i);
		}
	}

	// Every third gangster is a sniper; the others carry an AK47 or an M4 in turn.
	public void AddGangster(int p){
		// With i = 0 an AK47 gangster, 1 an M4, 2 a sniper typed AK47, 3 an M4, 5 a sniper typed
		// M4.
		int i = roleCount++;
		GameObject go = Put(i % 3 == 2 ? GamePlayR.gameRes.gangsterSniper : GamePlayR.gameRes.gangster, "FreePoint", "Gangster" + i, p);
		go.tag = "Gangsters";
		go.GetComponent<GangsterQ>().SetGType(i % 2 == 0 ? GType.GTAK47 : GType.GTM4);
	}

	private void AddZombie(GameObject pref, ZType zt, ZMB z){
		// The name takes roleCount before the increment, and the same value picks the point, e.g.
		// "Boss12" at index 12.
		GameObject go = Put(pref, "FreePoint", z + "" + roleCount, roleCount++);
		go.tag = "Zombie";
		ZombieQ zq = go.GetComponent<ZombieQ>();
		zq.SetZType(zt);
		zq.SetZmb(z);
	}

	// The i-th child point of the group (the list starts with the group itself), round robin.
	private GameObject Put(GameObject pref, string group, string name, int i){
		Transform[] ts = points.FindChild(group).GetComponentsInChildren<Transform>();
		// With 4 child points ts has 5 entries, so i = 5 picks ts[1 + 5 % 4] = ts[2]; the group
		// needs at least one child point.
		Transform t = ts[1 + i % (ts.Length - 1)];
		GameObject go = Object.Instantiate(pref, t.position, t.rotation) as GameObject;
		go.name = name;
		return go;
	}
}
