using UnityEngine;

// LevelMode plays BreakBomb's task: its counts are BreakBomb's, its kills GangsterQ's.
public class LevelModeManager {
	// The level chosen for every mode's spawn points.
	public static int curSelectLevel = 1;

	public static int killedCount {
		get{return GangsterQModeManager.killedCount;}
	}
	public static int gangstersCount {
		get{return GangsterQModeManager.gangstersCount;}
	}
	public static int hasBreakedBombCount {
		get{return BreakBombModeManager.hasBreakedBombCount;}
	}
	public static int needBreakBombCount {
		get{return BreakBombModeManager.needBreakBombCount;}
	}
	public static float timeLimit {
		get{return BreakBombModeManager.timeLimit;}
	}
	public static float playTime {
		get{return BreakBombModeManager.playTime;}
	}
}
