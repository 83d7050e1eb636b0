/*
 * Shows the mission panel for the selected level and fills its task labels from the current game
 * mode's level data. It also loads the matching map scene in the background behind a progress
 * slider. Scene activation is held back until OnGUI sees the load reach 0.9 or finish;
 * CompleteSlider then releases it after 0.1 s. While the state is PROGRESS, button clicks are
 * ignored.
 */
using UnityEngine;
using System.Collections;

public class LevelInfoFps1 : MonoBehaviour {
	/// <summary>
	/// The scene name is built from the map index when loading starts, e.g. index 3 gives "map3".
	/// </summary>
	public static string LScene = "map";
	public static LevelInfoFps1 levelInfoFps1;
	public GameObject levelInfo;
	public UILabel task;
	public UILabel task2;
	
	public UISlider slider;
	void Start () {
		levelInfoFps1 = this;
		levelInfo.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void ShowLevelInfo(bool bShow){
		if(bShow){
			slider.gameObject.SetActive(false);
			GameR.SetGameState(GameState.LEVELINFO);
			levelInfo.SetActive(true);
			// LevelMode shows the same bomb and gangster counts as BreakBomb.
			if(GameMode.LevelMode == GameR.modeManager.curMode){
				task.text = "Defuse Bombs:"+NumericalBreakBombModeManager.getNeedBreakBombCount(BreakBombModeManager.curSelectLevel);
				task2.text = "Kill Gangsters:"+NumericalBreakBombModeManager.getGangstersCount(BreakBombModeManager.curSelectLevel);
			}else if(GameMode.BreakBomb == GameR.modeManager.curMode){
				task.text = "Defuse Bombs:"+NumericalBreakBombModeManager.getNeedBreakBombCount(BreakBombModeManager.curSelectLevel);
				task2.text = "Kill Gangsters:"+NumericalBreakBombModeManager.getGangstersCount(BreakBombModeManager.curSelectLevel);
			}else if(GameMode.HostageRescue == GameR.modeManager.curMode){
				task.text = "Rescue Hostages:"+NumericalHostageRescueModeManager.getNeedRescueHostageCount(HostageRescueModeManager.curSelectLevel);
				task2.text = "Kill Gangsters:"+NumericalHostageRescueModeManager.getGangstersCount(HostageRescueModeManager.curSelectLevel);
			}
			GameR.SetSensitivityValue(GameR.sensitivityValue);
			GameR.SetSmoothSpeed(GameR.smoothSpeed);
			// Opening the panel starts loading at once, so the state passes from LEVELINFO
			// straight to PROGRESS.
			StartCoroutine(loadScene());
			ShowProgressUI();
		}else{
			levelInfo.SetActive(false);
		}
	}
	
	IEnumerator loadScene(){
		LScene = "map"+GameR.mapManager.curMapIndex;
		Debug.Log(LScene);
		GameR.async = Application.LoadLevelAsync(LScene);
		// While activation is off, Unity's async progress stops at 0.9, which is why OnGUI treats
		// 0.9 as complete.
		GameR.async.allowSceneActivation = false;
		yield return GameR.async;
	}
	void OnGUI(){
		// OnGUI can run more than once per frame, so CompleteSlider may be scheduled several
		// times; each call only sets the same flag.
		if(GameR.gameState == GameState.PROGRESS){
			slider.value = GameR.async.progress;
			if(GameR.async.progress >=0.9f || GameR.async.isDone){
				Invoke("CompleteSlider",0.1f);
				slider.value = 1;
			}
		}
	}
	public void CompleteSlider(){
		GameR.async.allowSceneActivation = true;
	}
	public void ShowProgressUI(){
		GameR.SetGameState(GameState.PROGRESS);
		slider.gameObject.SetActive(true);
	}
	public void OnClick(){
		// Clicks are dropped while the scene is loading, so PlayBtn cannot start a second load.
		if(GameR.gameState == GameState.PROGRESS){
			return;
		}
		string name = UIButton.current.gameObject.name;
		Debug.Log(name);
		switch(name){
		case "PlayBtn":
			GameR.SetSensitivityValue(GameR.sensitivityValue);
			GameR.SetSmoothSpeed(GameR.smoothSpeed);
			StartCoroutine(loadScene());
			ShowProgressUI();
			break;
		case "CloseBtn":
			ShowLevelInfo(false);
			StoreFps1.storeScript.ShowLevel(true);
			break;
		}
		GameSoundResR.gameSoundRes.ButtonClick();
	}
}
