using UnityEngine;

public class ZombieQModeManager {
	public static ZombieQModeManager zombieQModeManager = new ZombieQModeManager();
	// The zombie level played, set from the level screen.
	public static int curSelectLevel = 1;
	public static int killedCount, headshots, zombiesCount, bossCount, mediumBossCount;
	public static GameObject destroyObjPos;
	public static float crystalBlood;

	// Won when every zombie, medium boss and boss is killed; OverUI then opens the next level.
	public void CheckQZombies(){
		if(killedCount >= zombiesCount + mediumBossCount + bossCount){
			GangsterQModeManager.Win();
		}
	}
}
