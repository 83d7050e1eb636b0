using UnityEngine;

public class GangsterQModeManager {
	public static GangsterQModeManager gangsterQModeManager = new GangsterQModeManager();
	// Raised by GangsterQ in every mode but Elite; the bomb and hostage modes read these too.
	public static int killedCount, headshots, gangstersCount;

	public void CheckQGangsters(){
		switch(GameR.modeManager.curMode){
		case GameMode.BreakBomb:
		case GameMode.LevelMode:
			BreakBombModeManager.breakBombModeManager.CheckWin();
			break;
		case GameMode.HostageRescue:
			HostageRescueModeManager.hostageRescueModeManager.CheckWin();
			break;
		default:
			if(killedCount >= gangstersCount){
				Win();
			}
			break;
		}
	}

	// Ends the round won, unless it is already over.
	public static void Win(){
		if(GameR.gameManager.bGameOver){
			return;
		}
		GameR.gameManager.bGameOver = true;
		GameR.gameManager.bWin = true;
		OverUI.overUIScript.ShowGameOver(0);
	}
}
