/*
 * Runs the exchange-code panel. ShowExchange saves the current game state and switches to
 * EXCHANGE. "Exchange" sends the typed code through GameR.gameManagerInterface, and the reply is
 * checked in ExchangeCodeHttpRet. Success or "OK" hides the panel and restores the saved state.
 */
using UnityEngine;

public class Exchange : MonoBehaviour {

	public GameObject exchangeObj;
	public UILabel input;
	/// <summary>
	/// Holds the state that was active before the panel opened, so closing returns there. It is
	/// written only in ShowExchange.
	/// </summary>
	private GameState preState;

	public static Exchange exchangeScript;

	// Use this for initialization
	void Start () {
		exchangeObj.SetActive(false);
		exchangeScript = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ExchangeBtnResponse() {
		string btnname = BtnClick.btnname;
		if("OK".Equals(btnname)) {
			exchangeObj.SetActive(false);
			GameR.SetGameState(preState);
		} else if("Exchange".Equals(btnname)) {
			// Passes this object and the name "ExchangeCodeHttpRet" along with the code and the
			// number 2. Nothing in this class calls that method directly.
			StartCoroutine(GameR.gameManagerInterface.exchangeGood(input.text, 2, gameObject, "ExchangeCodeHttpRet"));
		}
	}

	private void ExchangeCodeHttpRet() {		
		// A reply that arrives after the panel has closed is ignored.
		if (GameR.gameState != GameState.EXCHANGE) {
			return;
		}
		
		if (GameManagerInterface.ret == 0) {	
			
			ShowMessage.msg.showMsg (GameManagerInterface.good_id);
			
			GameR.purchase.PayItem (GameManagerInterface.good_id);
			
			exchangeObj.SetActive(false);
			
			GameR.SetGameState(preState);
		} else {
			// ret -1 shows no message. Any other non-zero ret shows the invalid-code text.
			if (GameManagerInterface.ret != -1) {
				ShowMessage.msg.showMsg (GameStringR.invalidCode);
			}
		}
	}

	public void ShowExchange() {
		preState = GameR.gameState;
		GameR.SetGameState (GameState.EXCHANGE);
		exchangeObj.SetActive(true);
	}

}
