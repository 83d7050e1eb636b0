using UnityEngine;

public class EliteQModeManager {
	public static EliteQModeManager eliteQModeManager = new EliteQModeManager();
	public static int killedCount, headshots;

	// Endless: each kill puts a new gangster in at a random spawn point.
	public void CheckQAndC(){
		GameR.modeManager.AddGangster(Random.Range(0, 100));
	}
}
