/*
 * Settings panel that saves the game state when it opens and restores it on Close, so it can open
 * over any screen.
 */
using UnityEngine;

public class SettingUI : MonoBehaviour {
	public static SettingUI settingUIScript;
	public GameObject settingObj;
	GameState preState;

	void Awake(){
		settingUIScript=this;
		settingObj.SetActive(false);
	}
	public void SettingBtnResponse(){
		if(BtnClick.btnname.Equals("Close")){
			ShowSetting(false);
		}
	}
	public void ShowSetting(bool bShow){
		if(bShow){
			preState=GameR.gameState;
			GameR.SetGameState(GameState.SETTING);
		}else{
			GameR.SetGameState(preState);
		}
		settingObj.SetActive(bShow);
	}
}
