/*
 * Gift dialog: ShowGiftUI saves the current game state and switches to GIFT, and Close hides the
 * panel and restores the saved state.
 */
using UnityEngine;

public class GiftUI : MonoBehaviour {
	public static GiftUI giftUIScript;
	public GameObject giftObj;
	GameState preState;

	void Awake(){
		giftUIScript=this;
		giftObj.SetActive(false);
	}
	public void GiftBtnResponse(){
		if(BtnClick.btnname.Equals("Close")){
			giftObj.SetActive(false);
			GameR.SetGameState(preState);
		}
	}
	public void ShowGiftUI(){
		preState=GameR.gameState;
		GameR.SetGameState(GameState.GIFT);
		giftObj.SetActive(true);
	}
}
