/*
 * Coin shop panel. Opening it saves the current game state and sets SHOPCOINS; Close hides it and
 * restores the saved state.
 */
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
		if(BtnClick.btnname.Equals("Close")){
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
