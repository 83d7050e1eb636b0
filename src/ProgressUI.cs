/*
 * Shows a loading bar while the next scene loads. ShowProgressUI switches the game to PROGRESS,
 * and Update then copies GameR.async's progress into the slider and lets the scene activate.
 */
using UnityEngine;

public class ProgressUI : MonoBehaviour {
	public static ProgressUI progressUIScript;
	public GameObject progressObj;
	public UISlider slider;

	void Awake(){
		progressUIScript=this;
		progressObj.SetActive(false);
	}
	void Update(){
		if(GameR.gameState==GameState.PROGRESS && progressObj.activeSelf){
			slider.value=GameR.async.progress;
			// Held back at 0.9 until activation is allowed, as in LevelInfoFps1.
			if(GameR.async.progress>=0.9f || GameR.async.isDone){
				slider.value=1;
				GameR.async.allowSceneActivation=true;
			}
		}
	}
	public void ShowProgressUI(){
		GameR.SetGameState(GameState.PROGRESS);
		progressObj.SetActive(true);
	}
}
