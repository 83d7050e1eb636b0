/*
 * ShowRecommandWp stores the weapon index and the prior game state, switches to WPTJ and fills in
 * the name, sprite and price. Unlock buys one at the weapon's price through Shop.Buy. With too few
 * coins the panel stays open; otherwise the weapon is unlocked, the panel closes and PlayUI is
 * told. Each close restores the saved state and calls StartShowTime.
 */
using UnityEngine;

// The recommended weapon offered during play.
public class TJWpUI : MonoBehaviour {
	public static TJWpUI tJWpUIScript;
	public GameObject tjWpUI;
	public UILabel gunName, price;
	public UISprite gunSprite;
	GameState preState;
	int curTjWeapon;

	void Awake () {
		tJWpUIScript = this;
		tjWpUI.SetActive(false);
	}

	public void ShowRecommandWp (int i) {
		curTjWeapon = i;
		preState = GameR.gameState;
		GameR.SetGameState(GameState.WPTJ);
		WeaponR wp = GameR.weaponManager.GetWeapon(i);
		gunName.text = wp.name;
		gunSprite.spriteName = wp.spriteName;
		price.text = "" + wp.price + GameStringR.coins;
		tjWpUI.SetActive(true);
	}

	public void TJWpBtnResponse () {
		string name = BtnClick.btnname;
		if ("Unlock".Equals(name)) {
			WeaponR wp = GameR.weaponManager.GetWeapon(curTjWeapon);
			if (Shop.Buy(1, wp.price) == 0) {
				return;
			}
			wp.setActive(true, false);
			Close();
			PlayUI.playUIScript.UnlockWeaponCallback();
		} else if ("Close".Equals(name)) {
			Close();
		}
	}

	void Close () {
		tjWpUI.SetActive(false);
		GameR.SetGameState(preState);
		PlayUI.playUIScript.StartShowTime();
	}
}
