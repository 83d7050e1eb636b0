/*
 * Handles the defense upgrade panel in the UPGRADEDEFENSE state, with the same coin-tick mechanism
 * as the recommendation panel but no weapon part and no scene load. UpgradeBtnClick's held flag
 * drives UpgradeBtnOnPress through Update. OK writes slider progress back to the player, restores
 * the earlier state and hides the panel.
 */
using UnityEngine;

public class UpgradeUI : MonoBehaviour {
	
	public GameObject upgradeUI;
	public UILabel leftDefenseV;
	public UILabel rightDefenseV;
	public UISlider defenseSlider;
	
	public UILabel needCoins;
	public UILabel nd;
	
	private float preTime;
	
	private GameState preState;

	public UILabel tjUpgradeTo;
	public ParticleSystem[] upgradePS;

	public TweenScale ts;

	public static UpgradeUI upgradeUIScript;

	public static string codePart="Jk";
	
	void Start(){
		upgradeUIScript=this;
		upgradeUI.SetActive(false);
	}

	void Update () {
		if(UpgradeBtnClick.bUpgradeBtnPressed  && GameR.gameState==GameState.UPGRADEDEFENSE){
			UpgradeBtnOnPress();
		}
	}
	
	float intervalTime=0.01f;
	public void QUpgradeDefenseBtnResponse(){
		string btnName=BtnClick.btnname;
		if("OK".Equals(btnName)){
			// The earlier state is restored first; the common button named 3Nature is then shown
			// and the panel hidden.
			GameR.SetGameState(preState);
			PlayerRManager.player.setLevelUpgrade(defenseSlider.value);
			AESWComm.aeswComm.ShowCommBtn("3Nature");
			upgradeUI.SetActive(false);
		}
	}

	public void UpgradeBtnOnPress(){
		// Each tick costs ncs/50 coins and adds 0.06 to the slider. Coins leave at once, but
		// slider progress reaches the player's levelUpgrade only through OK.
		if(Time.time-preTime>intervalTime){
			int ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
			Debug.Log("Upgrade Need Total Coins:"+ncs);
			int ncsUnit=ncs/50;
			int newCoins=PlayerRManager.player.coins-ncsUnit;
			if(newCoins<=0){
				ShowMessage.msg.showMsg(GameStringR.noCoins);
				return ;
			}
			PlayerRManager.player.setCoins(newCoins);
			
			defenseSlider.value+=0.06f;
			if(defenseSlider.value>=1){
				ShowMessage.msg.showMsg(GameStringR.upgradeSuccess.Replace("$",""+(PlayerRManager.player.level+1)));
				PlayerRManager.player.setLevel(PlayerRManager.player.level+1);
				ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
				PlayerRManager.player.setLevelUpgrade(0);
				ShowUpgrade2();
				GameR.gameSoundRes.PlayUpgrade();
				defenseSlider.value=0;
			}
			nd.text=GameStringR.upgradeLevelNeedCoins.Replace("$",""+(PlayerRManager.player.level+1)).Replace("c",""+((int)(ncs*(1-defenseSlider.value))));
			needCoins.text=""+((int)(ncs*(1-defenseSlider.value)));
			Debug.Log("ncs:"+ncs);
			Debug.Log("defenseSlider:"+(1-defenseSlider.value));
			preTime=Time.time;
			CommonUI.commonUIScript.UpdateCommon();
			GameR.gameSoundRes.PlayUpgrading();
		}
	}
	
	public void ShowUpgrade(bool bShow){
		if(bShow){
			ts.ResetToBeginning();
			ts.Play();
			// Captured before switching to UPGRADEDEFENSE so OK can restore it.
			preState=GameR.gameState;
			upgradeUI.SetActive(true);
			GameR.SetGameState(GameState.UPGRADEDEFENSE);
			ShowUpgrade2();

		}else{
			upgradeUI.SetActive(false);
		}
	}
	/// <summary>
	/// Has no level-cap check, unlike the recommendation panel's version; the slider resumes from
	/// the player's saved levelUpgrade.
	/// </summary>
	private void ShowUpgrade2(){
		leftDefenseV.text=""+PlayerRManager.player.level;
		rightDefenseV.text=""+(PlayerRManager.player.level+1);
		int ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
		defenseSlider.value=PlayerRManager.player.levelUpgrade;
		needCoins.text=""+((int)(ncs*(1-defenseSlider.value)));
		nd.text=GameStringR.upgradeLevelNeedCoins.Replace("$",""+(PlayerRManager.player.level+1))
			.Replace("c",""+((int)(ncs*(1-defenseSlider.value))));
		tjUpgradeTo.text=GameStringR.tjUpgradeTo+GameR.modeManager.zombieModeLevel;
	}
	
	public void ClickOut(){
		Debug.Log("ClickOut");
	}
}
