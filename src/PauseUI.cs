using UnityEngine;

public class PauseUI : MonoBehaviour {
	public static PauseUI pauseUIScript;
	public GameObject pauseUI;
	GameState preState;
	float pauseTime;

	void Awake () {
		pauseUIScript = this;
		pauseUI.SetActive(false);
	}

	void Update () {
		// Escape resumes, but not in the frame whose Escape paused.
		if (GameR.gameState == GameState.PAUSE && Time.time > pauseTime && Input.GetKeyUp(KeyCode.Escape)) {
			Resume();
		}
	}

	public void ShowQPause () {
		preState = GameR.gameState;
		pauseTime = Time.time;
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
