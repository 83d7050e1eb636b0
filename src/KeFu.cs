/*
 * Popup that saves the current game state and sets KEFU when shown; hiding it, as Close does,
 * restores the saved state.
 */
using UnityEngine;

public class KeFu : MonoBehaviour {
	public static KeFu keFuScript;
	public GameObject keFuObj;
	GameState preState;

	void Awake(){
		keFuScript=this;
		keFuObj.SetActive(false);
	}
	public void KeFuBtnResponse(){
		if(BtnClick.btnname.Equals("Close")){
			ShowKeFu(false);
		}
	}
	public void ShowKeFu(bool bShow){
		if(bShow){
			preState=GameR.gameState;
			GameR.SetGameState(GameState.KEFU);
		}else{
			GameR.SetGameState(preState);
		}
		keFuObj.SetActive(bShow);
	}
}
