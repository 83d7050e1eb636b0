using UnityEngine;

public class ShopCoinsUI : MonoBehaviour {
	public static ShopCoinsUI shopCoinsUIScript;
	public GameObject shopCoinsObj;
	GameState preState;

	void Awake(){
		shopCoinsUIScript=this;
		shopCoinsObj.SetActive(false);
	}
	public void ShopCoinsBtnResponse(){
		string btnname=BtnClick.btnname;
		// Packs are "Coins0".."Coins2"; the top bar's "CoinsBtn" is not one.
		if(btnname.StartsWith("Coins") && !btnname.Equals("CoinsBtn")){
			// The store stand-in answers unpaid, so no coins are granted.
			ShowMessage.msg.showMsg(GameStringR.payFailed);
		}else if(btnname.Equals("Close")){
			shopCoinsObj.SetActive(false);
			GameR.SetGameState(preState);
		}
	}
	public void ShowShopCoins(){
		preState=GameR.gameState;
		GameR.SetGameState(GameState.SHOPCOINS);
		shopCoinsObj.SetActive(true);
	}
}
