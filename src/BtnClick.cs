/*
 * Routes every clicked UI button to the handler for the current game state, then plays a click
 * sound. The clicked object's name goes into a static field, and each handler reads that field to
 * decide what the button means. Common, shared-panel and screen handlers run in that order within
 * one click.
 */
using UnityEngine;

public class BtnClick : MonoBehaviour {

	/// <summary>
	/// Holds the name of the last clicked button. It is written at the start of OnClick, before any
	/// handler runs, so handlers called during the same click see the new name.
	/// </summary>
	public static string btnname = string.Empty;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Raises the click event.
	/// </summary>
	public void OnClick()
	{
		// If no button is reported as current, the name of this object is used instead. The script
		// can then sit on objects that are not buttons.
		if (UIButton.current != null) {

			btnname = UIButton.current.gameObject.name;
		} else {
			btnname = name;
		}
		
		// Each state calls its own screen's handler. Some states first call the common handler,
		// and only this one is null-checked. The equipment-style screens also call AESWComm's
		// handler. States that are not listed do nothing, but the click sound still plays.
		switch (GameR.gameState) {
		case GameState.MAP :
			if(CommonUI.commonUIScript)
			{
				CommonUI.commonUIScript.CommonBtnResponse();
			}
			MapUI.mapScript.MapBtnResponse();
			break;
		case GameState.WEAPON:
			if(CommonUI.commonUIScript)
			{
				CommonUI.commonUIScript.CommonBtnResponse();
			}
			AESWComm.aeswComm.AESWCommBtnResponse();
			WeaponUI.weaponUIScript.WeaponBtnResponse();
			break;
		case GameState.EQUIP:
			if(CommonUI.commonUIScript)
			{
				CommonUI.commonUIScript.CommonBtnResponse();
			}
			AESWComm.aeswComm.AESWCommBtnResponse();
			EquipUI.equipUIScript.EuipeBtnResponse();
			break;
		case GameState.SHOP2 :
			if(CommonUI.commonUIScript)
			{
				CommonUI.commonUIScript.CommonBtnResponse();
			}
			AESWComm.aeswComm.AESWCommBtnResponse();
			ShopUI.shopUIScript.ShopBtnResponse();
			break;
		case GameState.Attribute :
			if(CommonUI.commonUIScript)
			{
				CommonUI.commonUIScript.CommonBtnResponse();
			}
			AESWComm.aeswComm.AESWCommBtnResponse();
			AttributeUI.attributeUIScript.AttributeBtnResponse();
			break;
		case GameState.RECOMMANDEQUIPED :
			if(CommonUI.commonUIScript)
			{
				CommonUI.commonUIScript.CommonBtnResponse();
			}
			RecommandEquiped.recommandEquipedScript.RecommandEquipedResponse();
			break;
		case GameState.SETTING:
			SettingUI.settingUIScript.SettingBtnResponse();
			break;
		case GameState.LEVEL :
			LevelUI.levelUIScript.LevelBtnResponse();
			break;
		case GameState.MODE :
			if(CommonUI.commonUIScript)
			{
				CommonUI.commonUIScript.CommonBtnResponse();
			}
			ModeUI.modeUIScript.ModeBtnResponse();
			break;
		case GameState.QAICOUNTSETTING:
			GCountAndAiUI.gCountAndAiUI.ResponseShowQAiCountSettingBtn();
			break;
		case GameState.GAMEPLAY:
			PlayUI.playUIScript.PlayBtnResponse();
			break;
		case GameState.PAUSE:
			PauseUI.pauseUIScript.PauseBtnResponse();
			break;
		case GameState.QGAMEOVER:
			OverUI.overUIScript.ResponseQOverBtn();
			break;
		case GameState.UPGRADEDEFENSE:
			UpgradeUI.upgradeUIScript.QUpgradeDefenseBtnResponse();
			break;
		case GameState.SHOPCOINS:
			ShopCoinsUI.shopCoinsUIScript.ShopCoinsBtnResponse();
			break;
		case GameState.LEVELSELECT:
			LevelInfoUI.levelInfoUIScript.LevelSelectedBtnResponse();
			break;
		case GameState.UPGRADETJ:
			UpgradeTjUI.upgradeTjUIScript.UpgradeDefenseTjBtnResponse();
			break;
		case GameState.WPTJ:
			TJWpUI.tJWpUIScript.TJWpBtnResponse();
			break;
		case GameState.GIFT:
			GiftUI.giftUIScript.GiftBtnResponse();
			break;
		case GameState.KEFU:
			KeFu.keFuScript.KeFuBtnResponse();
			break;
		case GameState.EXCHANGE:
			Exchange.exchangeScript.ExchangeBtnResponse();
			break;
		case GameState.NEWPGIFT:
			NewPGiftUI.newpGiftUIScript.NewPGiftBtnResponse();
			break;
		case GameState.RATE:
			PlayRateFps1.playRateScript.PlayRateBtnResponse();
			break;
		default: break;
		}

		// Scene 0 and the play scenes keep separate sound resources, so the build index picks
		// which singleton plays the click.
		if (Application.loadedLevel == 0) {
			GameSoundResR.gameSoundRes.ButtonClick();
		} else {
			GameSoundResPlayR.gameSoundResPlayR.ButtonClick();
		}

	}	// OnClick

	public void OnRelase()
	{
		
	}
}
