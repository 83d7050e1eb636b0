/*
 * Sets up and clears a play session. StartGame removes tagged leftovers from a previous round,
 * builds the map and mode roles, and equips the selected weapons. It then sets player health and
 * arm size from the selected armor and gloves, and shows the play UI. Game-over and win flags are
 * kept here for other code, along with a counter stored under the YDSTR key in PreviewLabs
 * PlayerPrefs.
 */
using UnityEngine;
using PreviewLabs;
using System.Runtime.Remoting.Contexts;
using System;
using System.Security.Cryptography;

public class GameManagerR : object {

	public const string YDSTR="YDSTR";
	public bool bGameOver;
	public bool bWin;

	public GameObject gui;
	public static int rewardCoins;
	public int ydcount;
 	/// <summary>
 	/// Reads the saved counter once, at construction; after that, changes reach storage only
 	/// through AddYDCount.
 	/// </summary>
 	public GameManagerR(){
		ydcount=PreviewLabs.PlayerPrefs.GetInt(YDSTR,0);
	}
	public static string codePart="QG";
	/// <summary>
	/// The in-memory count always grows, but it is saved and flushed only while below 8, so the
	/// stored value stops at 7 while ydcount keeps counting.
	/// </summary>
	public void AddYDCount(){
		ydcount++;
		if(ydcount>=8)return;
		PreviewLabs.PlayerPrefs.SetInt(YDSTR,ydcount);
		PreviewLabs.PlayerPrefs.Flush();
	}
	/// <summary>
	/// Leftovers are cleared before the new map and roles are built, and the gun is equipped before
	/// SwitchWeapon picks the one to hold.
	/// </summary>
	public void StartGame(){
		rewardCoins=0;
		ClearAll();
		ClearEffect();
 		GameR.mapManager.CreateMap();
		GameR.modeManager.CreateModeRoles();
		GameR.weaponManager.EquipeCurSelectedGun();
		Debug.Log("GameR.weaponManager.getCurSelectedGun:"+GameR.weaponManager.getCurSelectedGun());
		// Knife and sniper modes start with the selected sub gun in hand; every other mode starts
		// with the selected main gun.
		if(GameR.modeManager.curMode==GameMode.KnifeMode){
			GameR.weaponManager.SwitchWeapon(GameR.weaponManager.getCurSelectedSubGun());
		}else if(GameR.modeManager.curMode==GameMode.SniperMode){
			GameR.weaponManager.SwitchWeapon(GameR.weaponManager.getCurSelectedSubGun());
		}else{
			GameR.weaponManager.SwitchWeapon(GameR.weaponManager.getCurSelectedGun());
		}

		PlayerR player=PlayerRManager.GetPlayer();
		// Base health is 100, raised by the selected armor's power when at least one is owned,
		// e.g. power 50 gives 150.
		if(GameR.propManager.getCurSelectedArmorCount()>0){
	 		player.setBlood(100+GameR.propManager.getCurSelectedArmor().getPower());
		}else{
			player.setBlood(100);
		}
		int glovesCount=GameR.propManager.getCurSelectedGlovesCount();
		if(glovesCount>0){
			PropR prop=GameR.propManager.getCurSelectedGloves();
			// Arm size is the gloves' power, or 20 with no gloves, times the horizontal screen
			// scale.
			ArmR.lSize=prop.power*AdjustGui.xScale;
		}else{
			ArmR.lSize=20f*AdjustGui.xScale;
		}
 		if(GameR.modeManager.curMode==GameMode.ZombieMode){
			ShowMessage.msg.showMsg(
				GameStringR.needKill.Replace("$",
				""+NumericalZombieModeManager.getEnemyCountUnBoss(ZombieQModeManager.curSelectLevel)));
		}
		Debug.Log("player blood:"+player.blood);
		bGameOver=false;
		PlayUI.playUIScript.ShowPlay(true);

		Debug.Log("player.curSelectedGun"+player.curSelectedGun);
		Debug.Log("player.curSelectedMainGun"+player.curSelectedMainGun);
		Debug.Log("player.curSelectedSubGun"+player.curSelectedSubGun);
		RenderSettings.skybox=GamePlayR.gameRes.skybox1;
 
	}
	
	public void ClearEffect(){
		// Object.Destroy takes effect after the current frame, so these objects can still be found
		// by tag until then.
		GameObject[] gos=GameObject.FindGameObjectsWithTag("EF");
		foreach(GameObject go in gos){
			GameObject.Destroy(go.gameObject);
		}
		gos=GameObject.FindGameObjectsWithTag("Egg");
		foreach(GameObject go in gos){
			GameObject.Destroy(go.gameObject);
		}
	}
	
	public void ClearMap(){
		GameObject[] gos=GameObject.FindGameObjectsWithTag("MAP");
		foreach(GameObject go in gos){
			GameObject.Destroy(go.gameObject);
		}
	}

	public void ClearAll(){
		GameObject[] gos=GameObject.FindGameObjectsWithTag("GangstersDeath");
		foreach(GameObject go in gos){
			GameObject.Destroy(go.gameObject);
		}

		gos=GameObject.FindGameObjectsWithTag("Gangsters");
		foreach(GameObject go in gos){
			GameObject.Destroy(go.gameObject);
		}

		gos=GameObject.FindGameObjectsWithTag("Medical");
		foreach(GameObject go in gos){
			GameObject.Destroy(go.gameObject);
		}
		
		gos=GameObject.FindGameObjectsWithTag("Zombie");
		foreach(GameObject go in gos){
			GameObject.Destroy(go);
		}
		
		gos=GameObject.FindGameObjectsWithTag("ZombieDeath");
		foreach(GameObject go in gos){
			GameObject.Destroy(go);
		}
	}
	
	
	
	/// <summary>
	/// Picks spawn child "PlayerPos" + (level-1) mod playerPosCount under child "Map"+current
	/// index, e.g. level 5 with 3 positions gives PlayerPos1; the map record is fetched at the
	/// current index minus one, and a count of 0 throws DivideByZeroException. Moves the player
	/// there and turns the FPS camera to the spawn's rotation.
	/// </summary>
	public void SetPlayerPosition(){
		GameObject cmp=GameObject.FindGameObjectWithTag("PlayerPosition")
			.transform.FindChild("Map"+GameR.mapManager.GetCurMapIndex()).FindChild
			("PlayerPos"+((LevelModeManager.curSelectLevel-1)%(GameR.mapManager.GetMapByIndex(GameR.mapManager.GetCurMapIndex()-1).playerPosCount))).gameObject;
		Transform ct=GameObject.FindGameObjectWithTag("FPSCamera").transform;
		Transform playerPos=GameObject.FindGameObjectWithTag("Player").transform;
		playerPos.position=cmp.transform.position;
		ct.rotation=cmp.transform.rotation;
	}

	public void SetbGameOver(bool bOver){
		this.bGameOver=bOver;
	}
	public void SetbWin(bool bWin){
		this.bWin=bWin;
	}

}
