/*
 * Runs the bar shared by the menu screens: it shows the coin count and current mode, and answers
 * the buttons that appear on several screens. BtnClick calls CommonBtnResponse before the screen's
 * own handler. It reads the button name from BtnClick.btnname and moves between screens by hiding
 * and showing their singleton panels according to GameR.gameState.
 */
using UnityEngine;

public class CommonUI : MonoBehaviour {

	public static CommonUI commonUIScript;
	public UILabel coins;
	public UILabel mode;
	public UISprite modeSprite;

	// Use this for initialization
	void Start () {
		// The static instance is set here before the first refresh. BtnClick null-checks it
		// because a click may arrive before Start.
		commonUIScript = this;
		UpdateCommon ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void UpdateCommon()
	{
		coins.text = string.Empty + PlayerRManager.player.coins;
		
		GameMode curM = GameR.modeManager.getCurMode();
		mode.text = curM.ToString();
		// Modes other than these three leave the sprite as it was, while the label text still
		// changes.
		switch(curM)
		{
		case GameMode.CompetitiveMode:
			modeSprite.spriteName = "competive";
			break;
		case GameMode.EliteMode:
			modeSprite.spriteName = "elite";
			break;
		case GameMode.ZombieMode:
			modeSprite.spriteName = "zombie 1";
			break;
		default:break;
		}
	}

	public void CommonBtnResponse()
	{
		string btnname = BtnClick.btnname;
		// "SwitchMode" hides whichever panels belong to the current state and then opens the mode
		// screen. States not listed open the mode screen on top of what is shown.
		if (btnname.Equals ("SwitchMode")) {
			switch(GameR.gameState) {
			case GameState.RECOMMANDEQUIPED:
				RecommandEquiped.recommandEquipedScript.ShowRecommandEquiped(false);
				break;
			case GameState.WEAPON:
				AttributeUI.attributeUIScript.ShowAttribute(false);
				EquipUI.equipUIScript.ShowEquip(false);
				ShopUI.shopUIScript.ShowShop(false);
				WeaponUI.weaponUIScript.ShowWeapon(false);
				break;
			case GameState.MAP:
				MapUI.mapScript.ShowMap(false);
				break;
			default:break;
			}
			ModeUI.modeUIScript.ShowMode (true);
		} else 
		if(btnname.Equals("CoinsBtn"))
		{
			ShopCoinsUI.shopCoinsUIScript.ShowShopCoins();
		}
		else if(btnname.Equals("LiBao"))
		{
			GiftUI.giftUIScript.ShowGiftUI();
		}
		else if(btnname.Equals("NewPLiBao"))
		{
			NewPGiftUI.newpGiftUIScript.ShowNewPGiftUI(true);
		}
		
		// This check is separate from the chain above. "BeginButtom" moves one step forward:
		// equipment screens go to the recommendation screen, the recommendation screen goes to the
		// map, and the map starts the game or goes to level select.
		if(btnname.Equals("BeginButtom"))
		{
			switch(GameR.gameState) {
			case GameState.WEAPON:
			case GameState.EQUIP:
			case GameState.SHOP2:
			case GameState.Attribute:
				
				AESWComm.aeswComm.ShowAESWComm(false);
				RecommandEquiped.recommandEquipedScript.ShowRecommandEquiped(true);

				break;
				
			case GameState.RECOMMANDEQUIPED:
				RecommandEquiped.recommandEquipedScript.ShowRecommandEquiped(false);
				
				MapUI.mapScript.ShowMap(true);
				break;

			case GameState.MAP:
				// In zombie mode the map leads to level selection rather than starting the game
				// directly.
				if (GameR.modeManager.curMode == GameMode.ZombieMode) {
					MapUI.mapScript.ShowMap(false);
					LevelUI.levelUIScript.ShowLevel(true);
				} else {
					MapUI.mapScript.StartGame(); // 从Map界面开始。
				}

				break;
			
			case GameState.LEVEL :
				// The chosen level is copied into the static field before the info panel opens, so
				// the panel reads the current level.
				ZombieQModeManager.curSelectLevel = GameR.modeManager.zombieModeLevel;
				
				LevelInfoUI.levelInfoUIScript.ShowLevelInfo();
				break;

			default: break;
			}
			
		}
	}
}
