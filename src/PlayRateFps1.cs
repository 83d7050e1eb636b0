/*
 * Rating popup that saves the game state and sets RATE when shown; Close hides it and puts the
 * saved state back.
 */
using UnityEngine;

public class PlayRateFps1 : MonoBehaviour {
	public static PlayRateFps1 playRateScript;
	public GameObject rateObj;
	GameState preState;

	void Awake(){
		playRateScript=this;
		rateObj.SetActive(false);
	}
	public void PlayRateBtnResponse(){
		if(BtnClick.btnname.Equals("Close")){
			ShowRate(false);
		}
	}
	public void ShowRate(bool bShow){
		if(bShow){
			preState=GameR.gameState;
			GameR.SetGameState(GameState.RATE);
		}else{
			GameR.SetGameState(preState);
		}
		rateObj.SetActive(bShow);
	}
}
