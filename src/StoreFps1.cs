/*
 * Level list of the menu. A button named Level plus a number, such as "Level3", stores 3 as the
 * selected level and opens the level info. Close returns to the menu, and every click plays the
 * click sound.
 */
using UnityEngine;

public class StoreFps1 : MonoBehaviour {
	public static StoreFps1 storeScript;
	public GameObject levelObj;

	void Awake(){
		storeScript=this;
		levelObj.SetActive(false);
	}
	// The level list belongs to the menu, so it keeps the menu's state.
	public void ShowLevel(bool bShow){
		if(bShow){
			GameR.SetGameState(GameState.NONE);
		}
		levelObj.SetActive(bShow);
	}
	public void OnClick(){
		string name=UIButton.current.gameObject.name;
		if(name.StartsWith("Level")){
			LevelModeManager.curSelectLevel=int.Parse(name.Replace("Level",string.Empty));
			ShowLevel(false);
			LevelInfoFps1.levelInfoFps1.ShowLevelInfo(true);
		}else if(name.Equals("Close")){
			ShowLevel(false);
			MenuFps1.menuScript.ShowMenu(true);
		}
		GameSoundResR.gameSoundRes.ButtonClick();
	}
}
