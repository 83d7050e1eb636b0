/*
 * Mode selection panel that saves the chosen mode through ModeManager. Enum.IsDefined needs the
 * button name to match a member exactly, so a name like "Close" is never parsed. Any other button
 * returns before the panel hides.
 */
using UnityEngine;
using System;

public class ModeUI : MonoBehaviour {
	public static ModeUI modeUIScript;
	public GameObject modeObj;

	void Awake(){
		modeUIScript=this;
		modeObj.SetActive(false);
	}
	// A button per GameMode name picks that mode; either way the weapon tab comes back.
	public void ModeBtnResponse(){
		string btnname=BtnClick.btnname;
		if(Enum.IsDefined(typeof(GameMode),btnname)){
			GameMode mode=(GameMode)Enum.Parse(typeof(GameMode),btnname);
			GameR.modeManager.setCurMode(mode);
			if(mode==GameMode.SniperMode){
				GameR.weaponManager.EquipSniperWp();
			}else if(mode==GameMode.KnifeMode){
				GameR.weaponManager.EquipKnifeWp();
			}
			CommonUI.commonUIScript.UpdateCommon();
		}else if(!btnname.Equals("Close")){
			return;
		}
		ShowMode(false);
		AESWComm.aeswComm.ShowAESWComm(true);
	}
	public void ShowMode(bool bShow){
		if(bShow){
			GameR.SetGameState(GameState.MODE);
		}
		modeObj.SetActive(bShow);
	}
}
