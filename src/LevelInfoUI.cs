using UnityEngine;

public class LevelInfoUI : MonoBehaviour {
	public static LevelInfoUI levelInfoUIScript;
	public GameObject levelInfoObj;
	public UILabel task;
	GameState preState;

	void Awake(){
		levelInfoUIScript=this;
		levelInfoObj.SetActive(false);
	}
	public void LevelSelectedBtnResponse(){
		string btnname=BtnClick.btnname;
		if(btnname.Equals("Play")){
			// Opened from LEVELSELECT in zombie mode, the offer's close loads the map.
			UpgradeTjUI.upgradeTjUIScript.ShowUpgradeTj(true);
		}else if(btnname.Equals("Close")){
			levelInfoObj.SetActive(false);
			GameR.SetGameState(preState);
		}
	}
	// The zombie task of the chosen level.
	public void ShowLevelInfo(){
		preState=GameR.gameState;
		GameR.SetGameState(GameState.LEVELSELECT);
		task.text="Kill Zombies:"+NumericalZombieModeManager.getEnemyCountUnBoss(ZombieQModeManager.curSelectLevel);
		levelInfoObj.SetActive(true);
	}
}
