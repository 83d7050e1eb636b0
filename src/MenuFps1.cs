using UnityEngine;

public class MenuFps1 : MonoBehaviour {
	public static MenuFps1 menuScript;
	public GameObject menuObj;

	void Awake(){
		menuScript=this;
		menuObj.SetActive(false);
	}
	void Start(){
		// NONE is the menu's state, the one Loading restores; a round left by Home may have left another.
		GameR.SetGameState(GameState.NONE);
		// Reading GameR.purchase makes the kept "Purchase" object, where the ad service's rewards arrive.
		GameR.purchase.enabled=true;
		Loading.loadScript.ShowLoading(true);
	}
	void Update(){
		// Escape asks to leave only from the menu itself, with no dialog over it.
		if(Input.GetKeyUp(KeyCode.Escape) && menuObj.activeSelf && GameR.gameState==GameState.NONE){
			ExitFps1.exitScript.ShowExit(true);
		}
	}
	public void ShowMenu(bool bShow){
		if(bShow){
			GameR.SetGameState(GameState.NONE);
		}
		menuObj.SetActive(bShow);
	}
	public void OnClick(){
		// Clicks count only while the menu has the game, not under a dialog.
		if(GameR.gameState!=GameState.NONE){
			return;
		}
		switch(UIButton.current.gameObject.name){
		case "Play":
			ShowMenu(false);
			StoreFps1.storeScript.ShowLevel(true);
			break;
		case "Weapon":
			ShowMenu(false);
			AESWComm.aeswComm.ShowAESWComm(true);
			break;
		case "Exit":
			ExitFps1.exitScript.ShowExit(true);
			break;
		case "Redeem":
			Exchange.exchangeScript.ShowExchange();
			break;
		}
		GameSoundResR.gameSoundRes.ButtonClick();
	}
}
