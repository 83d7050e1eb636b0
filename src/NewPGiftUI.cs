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
		if(BtnClick.btnname.Equals("Buy")){
			// The store stand-in answers unpaid, so nothing is granted.
			ShowMessage.msg.showMsg("Payment failed!");
		}else if(BtnClick.btnname.Equals("Close")){
			ShowNewPGiftUI(false);
		}
	}
	public void ShowNewPGiftUI(bool bShow){
		if(bShow){
			preState=GameR.gameState;
			GameR.SetGameState(GameState.NEWPGIFT);
		}else{
			GameR.SetGameState(preState);
		}
		newpGiftObj.SetActive(bShow);
	}
}
