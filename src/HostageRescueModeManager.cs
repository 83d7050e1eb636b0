using UnityEngine;

public class HostageRescueModeManager {
	public static HostageRescueModeManager hostageRescueModeManager = new HostageRescueModeManager();
	public static int needRescueHostageCount, hasRescueHostageCount;
	public static float timeLimit, playTime;

	public static int curSelectLevel {
		get{return LevelModeManager.curSelectLevel;}
	}
	// The kills are GangsterQ's: one value.
	public static int killedCount {
		get{return GangsterQModeManager.killedCount;}
	}
	public static int gangstersCount {
		get{return GangsterQModeManager.gangstersCount;}
	}

	// Called by a hostage once it stands up rescued.
	public void CheckHostage(){
		hasRescueHostageCount++;
		CheckWin();
	}

	// Won when the hostages are rescued and the gangsters killed.
	public void CheckWin(){
		if(hasRescueHostageCount >= needRescueHostageCount && killedCount >= gangstersCount){
			GangsterQModeManager.Win();
		}
	}
}
