/*
 * Pause panel. ShowQPause saves the game state and sets PAUSE. Resume hides the panel, restores
 * the saved state and shows PlayUI's canvas again, and Home leaves through OverUI.Home.
 */
using UnityEngine;

public class PauseUI : MonoBehaviour {
	public static PauseUI pauseUIScript;
	public GameObject pauseUI;
	GameState preState;

	void Awake () {
		pauseUIScript = this;
		pauseUI.SetActive(false);
	}

	public void ShowQPause () {
		preState = GameR.gameState;
		GameR.SetGameState(GameState.PAUSE);
		pauseUI.SetActive(true);
	}

	public void PauseBtnResponse () {
		string name = BtnClick.btnname;
		if ("Resume".Equals(name)) {
			Resume();
		} else if ("Home".Equals(name)) {
			OverUI.Home();
		}
	}

	void Resume () {
		pauseUI.SetActive(false);
		GameR.SetGameState(preState);
		PlayUI.playUIScript.canvas.SetActive(true);
		// The countdown stopped when play left GAMEPLAY.
		PlayUI.playUIScript.StartShowTime();
	}
}
