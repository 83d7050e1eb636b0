/*
 * Popup that saves the game state and sets NEWPGIFT when shown, and restores it on Close. If it
 * was opened during a round, closing also restarts PlayUI's countdown.
 */
using UnityEngine;

public class NewPGiftUI : MonoBehaviour {
	public static NewPGiftUI newpGiftUIScript;
	public GameObject newpGiftObj;
	GameState preState;

	void Awake(){
		newpGiftUIScript=this;
		newpGiftObj.SetActive(false);
	}
	public void NewPGiftBtnResponse(){
		if(BtnClick.btnname.Equals("Close")){
			ShowNewPGiftUI(false);
		}
	}
	public void ShowNewPGiftUI(bool bShow){
		if(bShow){
			preState=GameR.gameState;
			GameR.SetGameState(GameState.NEWPGIFT);
		}else{
			GameR.SetGameState(preState);
			// In a round the countdown stopped when play left GAMEPLAY.
			if(preState==GameState.GAMEPLAY){
				PlayUI.playUIScript.StartShowTime();
			}
		}
		newpGiftObj.SetActive(bShow);
	}
}
