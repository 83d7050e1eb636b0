/*
 * Drives a pre-mission panel that offers a level upgrade and a recommended weapon. Holding the
 * upgrade button makes Update spend coins in small ticks while a slider fills; a full slider
 * raises the player's level. Showing the panel remembers the previous game state. CloseUT either
 * returns to that state or loads the current map's scene behind a progress screen.
 */
using UnityEngine;
using System.Collections;

public class UpgradeTjUI : MonoBehaviour {
	public static string LScene="map";
	public GameObject upgradeTjUI;
	public GameObject tjObj;
	public GameObject upgradeObj;
	public TweenScale ts;

	public UILabel tjUpgradeTo;
	public UILabel leftDefenseV;
	public UILabel rightDefenseV;
	public UISlider defenseSlider;

	public UILabel needCoins;
	public UILabel nd;
	
	private float preTime;
	
	private GameState preState;

	public ParticleSystem[] upgradePS;
	
	public static UpgradeTjUI upgradeTjUIScript;

	public UILabel gunName;
	public UISprite gunSprite;
	public UILabel price;
	private int curTjWeapon;

	private float wpScaleX;
	private float wpScaleY;
	
	void Start(){
		upgradeTjUIScript=this;
		upgradeTjUI.SetActive(false);
		// The ak47_gold sprite fixes a widget-to-atlas size ratio that ShowRecommandWp applies to
		// every weapon sprite, keeping each in proportion.
		wpScaleX = gunSprite.localSize.x / gunSprite.atlas.GetSprite("ak47_gold").width;
        wpScaleY = gunSprite.localSize.y / gunSprite.atlas.GetSprite("ak47_gold").height;
	}

	void Update () {
		// Polls the shared press flag every frame but acts only in the UPGRADETJ state, so the
		// defense upgrade panel does not also react.
		if(UpgradeBtnClick.bUpgradeBtnPressed  && GameR.gameState==GameState.UPGRADETJ){
			UpgradeBtnOnPress();
		}
	}
	
	float intervalTime=0.01f;
	/// <summary>
	/// OK saves slider progress into the player before closing, since coins were already taken tick
	/// by tick. Unlock treats a positive Shop.Buy result as a successful purchase.
	/// </summary>
	public void UpgradeDefenseTjBtnResponse(){
		string btnName=BtnClick.btnname;
		if("OK".Equals(btnName)){
			PlayerRManager.player.setLevelUpgrade(defenseSlider.value);	
			CloseUT();
		}else if("Unlock".Equals(btnName)){
			WeaponR curWp=GameR.weaponManager.GetWeapon(curTjWeapon);
			if(Shop.Buy(1, curWp.price)>0){
				curWp.setActive(true,false);
				UnlockWeaponCallback();
			}
		}
	}

	public void UpgradeBtnOnPress(){
		// At most one tick per intervalTime. Each tick costs a fiftieth of the next level's price
		// and adds 0.06 to the slider: a price of 1000 takes 20 coins a tick, and 17 ticks fill it
		// from empty.
		if(Time.time-preTime>intervalTime){
			int ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
			Debug.Log("Upgrade Need Total Coins:"+ncs);
			int ncsUnit=ncs/50;
			int newCoins=PlayerRManager.player.coins-ncsUnit;
			// A tick that would leave zero or fewer coins is refused, e.g. 20 coins against a
			// 20-coin tick.
			if(newCoins<=0){
				ShowMessage.msg.showMsg(GameStringR.noCoins);
				return ;
			}
			PlayerRManager.player.setCoins(newCoins);

			defenseSlider.value+=0.06f;
			if(defenseSlider.value>=1){
				ShowMessage.msg.showMsg(GameStringR.upgradeSuccess.Replace("$",""+(PlayerRManager.player.level+1)));
				PlayerRManager.player.setLevel(PlayerRManager.player.level+1);
				// The cost is recomputed for the new next level so the labels below show the fresh
				// price.
				ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
				PlayerRManager.player.setLevelUpgrade(0);
				ShowUpgrade2();
				GameR.gameSoundRes.PlayUpgrade();
				defenseSlider.value=0;
			}
			// Remaining cost is the price times the unfilled share: 1000 at 0.24 shows 760.
			// Replace("c",…) swaps every lowercase c left in the template after "$" became the
			// level.
			nd.text=GameStringR.upgradeLevelNeedCoins.Replace("$",""+(PlayerRManager.player.level+1)).Replace("c",""+((int)(ncs*(1-defenseSlider.value))));
			needCoins.text=""+((int)(ncs*(1-defenseSlider.value)));
			Debug.Log("ncs:"+ncs);
			Debug.Log("defenseSlider:"+(1-defenseSlider.value));
			preTime=Time.time;
			CommonUI.commonUIScript.UpdateCommon();
			GameR.gameSoundRes.PlayUpgrading();
		}
	}
	
	public void ShowUpgradeTj(bool bShow){
		if(bShow){
			ts.ResetToBeginning();
			ts.Play();
			// Must be captured before the state changes, or CloseUT would return to UPGRADETJ.
			preState=GameR.gameState;
			upgradeTjUI.SetActive(true);
			GameR.SetGameState(GameState.UPGRADETJ);
			
			bool ret=ShowUpgrade2();
			bool ret2=ShowRecommandWp();
			// Outside zombie mode, the upgrade half is always hidden and the panel closes when
			// there is no recommendation. In zombie mode, it closes only when both halves are
			// empty, and the upgrade half hides once the level cap is reached.
			if(GameR.modeManager.curMode!=GameMode.ZombieMode){
				if(!ret2){
					CloseUT();
				}
				upgradeObj.SetActive(false);
			}else{
				if(!ret&&!ret2){
					CloseUT();
				}
				if(!ret){
					upgradeObj.SetActive(false);
				}
			}

		}else{
			upgradeTjUI.SetActive(false);
		}
	}
	/// <summary>
	/// Fills the labels either way; returns false once the player's level has reached the zombie
	/// mode level.
	/// </summary>
	private bool ShowUpgrade2(){
		bool showUpgrade=true;
		if(PlayerRManager.player.level >= GameR.modeManager.zombieModeLevel){
			showUpgrade=false;
		}
		leftDefenseV.text=""+PlayerRManager.player.level;
		rightDefenseV.text=""+(PlayerRManager.player.level+1);
		int ncs=NumericalZombieModeManager.needCoinsUpgrade(PlayerRManager.player.level+1);
		defenseSlider.value=PlayerRManager.player.levelUpgrade;
		needCoins.text=""+((int)(ncs*(1-defenseSlider.value)));
		nd.text=GameStringR.upgradeLevelNeedCoins.Replace("$",""+(PlayerRManager.player.level+1)).Replace("c",""+((int)(ncs*(1-defenseSlider.value))));
		tjUpgradeTo.text=GameStringR.tjUpgradeTo+GameR.modeManager.zombieModeLevel;
		return showUpgrade;
	}
	
	private bool ShowRecommandWp(){
		bool showWeapon=true;
		curTjWeapon=WeaponRecommend.getRecommendWeaponIndex();
		if(curTjWeapon==-1){
			tjObj.SetActive(false);
			showWeapon=false;
		}else{
			WeaponR curWp=GameR.weaponManager.GetWeapon(curTjWeapon);
			gunName.text=curWp.name;
		    gunSprite.spriteName = curWp.spriteName;
			gunName.gameObject.transform.parent.gameObject.SetActive(true);
            gunSprite.width = (int)(wpScaleX * gunSprite.atlas.GetSprite(gunSprite.spriteName).width);
            gunSprite.height = (int)(wpScaleY * gunSprite.atlas.GetSprite(gunSprite.spriteName).height);

			// The coin price label is written only for weapons with no pay item name.
			if(GameR.weaponManager.getPayItemName((GUNS)curTjWeapon)==null){
				price.text=""+curWp.price+GameStringR.coins;
			}

		}
		return showWeapon;
	}

	public void CloseUT(){
		// Coming from the map, or from zombie-mode level select, leads into the mission, so the
		// map scene loads instead of going back.
		if(GameR.modeManager.getCurMode()==GameMode.ZombieMode && preState==GameState.LEVELSELECT){
			StartCoroutine(loadScene());
			ProgressUI.progressUIScript.ShowProgressUI();
		}else if(preState==GameState.MAP){
			StartCoroutine(loadScene());
			ProgressUI.progressUIScript.ShowProgressUI();
		}else{
			GameR.SetGameState(preState);
			upgradeTjUI.SetActive(false);
		}
	}

	IEnumerator loadScene() {		
		LScene="map"+GameR.mapManager.curMapIndex;
		Debug.Log(LScene);
		GameR.async=Application.LoadLevelAsync(LScene);
		// With activation off, the loaded scene does not switch in until other code enables it
		// through the static GameR.async.
		GameR.async.allowSceneActivation=false;
		yield return GameR.async;		
	}
	public void UnlockWeaponCallback(){
		GameR.weaponManager.EquipeGun(curTjWeapon);
		WeaponR curWp=GameR.weaponManager.GetWeapon(curTjWeapon);
		ShowMessage.msg.showMsg(GameStringR.unlockSuccessGunAndEquiped.Replace("$",""+curWp.name));
		// Asks for the next recommendation after equipping and closes when none is left.
		if(!ShowRecommandWp()){
			CloseUT();
		}

	}
}
