using UnityEngine;

public class OverUI : MonoBehaviour {
	public static OverUI overUIScript;
	public GameObject overUI;
	public UILabel result, reward, kills, headshots;

	void Awake () {
		overUIScript = this;
		overUI.SetActive(false);
	}

	// i: 0 won, 1 lost.
	public void ShowGameOver (int i) {
		GameR.SetGameState(GameState.QGAMEOVER);
		GameR.gameManager.bGameOver = true;
		GameR.gameManager.bWin = i == 0;
		PlayUI.playUIScript.ShowPlay(false);
		overUI.SetActive(true);
		result.text = i == 0 ? GameStringR.win : GameStringR.lose;
		reward.text = "+" + GameManagerR.rewardCoins + GameStringR.coins;
		switch (GameR.modeManager.curMode) {
		case GameMode.ZombieMode:
			kills.text = "" + ZombieQModeManager.killedCount;
			headshots.text = "" + ZombieQModeManager.headshots;
			// A won zombie level opens the next one.
			if (i == 0 && ZombieQModeManager.curSelectLevel + 1 > GameR.modeManager.zombieModeLevel) {
				GameR.modeManager.setZombieModeLevel(ZombieQModeManager.curSelectLevel + 1);
			}
			break;
		case GameMode.EliteMode:
			kills.text = "" + EliteQModeManager.killedCount;
			headshots.text = "" + EliteQModeManager.headshots;
			break;
		default:
			kills.text = "" + GangsterQModeManager.killedCount;
			headshots.text = "" + GangsterQModeManager.headshots;
			break;
		}
		// Kills add their rewards to the coins unsaved; the round's end saves them.
		PlayerRManager.player.setCoins(PlayerRManager.player.coins);
	}

	public void ResponseQOverBtn () {
		string name = BtnClick.btnname;
		if ("Home".Equals(name)) {
			Home();
		} else if ("Again".Equals(name)) {
			Application.LoadLevel(Application.loadedLevelName);
		}
	}

	// Leaves the round for the menu scene, keeping the coins won so far.
	public static void Home () {
		PlayerRManager.player.setCoins(PlayerRManager.player.coins);
		GameR.SetGameState(GameState.NONE);
		Application.LoadLevel(0);
	}
}
