using UnityEngine;

public class LevelUI : MonoBehaviour {
	public static LevelUI levelUIScript;
	public GameObject levelObj;
	// Level buttons' sprites, "Level1" first; levels above the highest reached are grey.
	public UISprite[] levels;

	void Awake(){
		levelUIScript=this;
		levelObj.SetActive(false);
	}
	public void LevelBtnResponse(){
		string btnname=BtnClick.btnname;
		if(btnname.StartsWith("Level")){
			// Only a level already reached can be played.
			int n=int.Parse(btnname.Substring(5));
			if(n<=GameR.modeManager.zombieModeLevel){
				ZombieQModeManager.curSelectLevel=n;
				LevelInfoUI.levelInfoUIScript.ShowLevelInfo();
			}
		}else if(btnname.Equals("BeginButtom")){
			// The top bar's begin plays the highest level reached.
			CommonUI.commonUIScript.CommonBtnResponse();
		}else if(btnname.Equals("Close")){
			ShowLevel(false);
			MapUI.mapScript.ShowMap(true);
		}
	}
	public void ShowLevel(bool bShow){
		if(bShow){
			GameR.SetGameState(GameState.LEVEL);
			for(int i=0;i<levels.Length;i++){
				levels[i].color=i<GameR.modeManager.zombieModeLevel?Color.white:Color.grey;
			}
		}
		levelObj.SetActive(bShow);
	}
}
