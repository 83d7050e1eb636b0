using UnityEngine;

public class BreakBombModeManager {
	public static BreakBombModeManager breakBombModeManager = new BreakBombModeManager();
	public static int needBreakBombCount, hasBreakedBombCount;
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

	// Called by a bomb once it is defused.
	public void CheckBreakBombs(){
		hasBreakedBombCount++;
		CheckWin();
	}

	// Won when the bombs are defused and the gangsters killed.
	public void CheckWin(){
		if(hasBreakedBombCount >= needBreakBombCount && killedCount >= gangstersCount){
			GangsterQModeManager.Win();
		}
	}
}
