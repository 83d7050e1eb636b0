/*
 * Runs the in-game HUD: Awake registers the static instance, seeds the global field of view from
 * the zoom slider, hides the scope widgets and puts the game into the play state. Update watches
 * for the escape key, blinks the icons of items that have run out, drives the decoy cooldown
 * overlay and refreshes the counters while the fire button flag is set. Button presses arrive
 * through PlayBtnResponse, which reads the pressed button's name from BtnClick and dispatches to
 * reloading, buying, healing, weapon switching, decoy throwing or scope toggling. The scope state
 * in bSight and bShooting is shared by HideWp, ShowWp and the sniper-shot coroutines, and ShowPlay
 * and StartShowTime open the HUD and its per-mode countdown.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using UnityEngine;

public class PlayUI : MonoBehaviour
{

	public GameObject playUI, sniperShot;
	public UISlider cameraFovS;
	public GameObject slight;
	private float preCameraFovSV;

	public UILabel gunClip, medicalCount, coinsCount, eggCount, gCount,killCount;
	public UISprite medicalSS, clipSS, gSS, eggSS;
	/// <summary>
	/// timeS, timeS2 and timeS3 hold the last toggle times for SSColor, SSColor2 and SSColor3, so
	/// the clip or grenade icon, the decoy icon and the medkit icon each blink on their own 0.5 s
	/// clock.
	/// </summary>
	private float timeS, timeS2,timeS3,switchWTime;

	public GameObject egg;
	public UISlider bloodSlider;

	public UISprite eggCool, gCool;
    public GameObject eggBtn, snperIcon;

	private bool bHide;

	public UISprite genageSprite;
	public UISprite tjWpSprite;
	public UILabel curLevel;
	/// <summary>
	/// Index of the recommended weapon from WeaponRecommend, where -1 means none; the RecommandWP
	/// button and UnlockWeaponCallback both act on it.
	/// </summary>
	private int curTjWeapon = 0;

	private float tjWpScaleX, tjWpScaleY;
	public GameObject ydPanel;
	public UILabel leftTime, task;
	public UISprite taskname;
	/// <summary>
	/// Set in Awake so other scripts can reach this HUD without a reference.
	/// </summary>
	public static PlayUI playUIScript;

	private void Awake ()
	{
		Ads.HasPlayedGame = true;
		Ads.ads.hideAdmob ();
		playUIScript = this;
		preCameraFovSV = cameraFovS.sliderValue;
		// Maps the slider's 0 to 1 range linearly onto fovmin to fovmax, so a slider value of 0.5
		// gives the midpoint of the two.
		GameR.fov = cameraFovS.sliderValue * (GameR.fovmax - GameR.fovmin) + GameR.fovmin;

		cameraFovS.gameObject.SetActive (false);
		slight.SetActive (false);

		Debug.Log (tjWpSprite);

		ydPanel.SetActive (false);

		GameR.SetGameState (GameState.GAMEPLAY);

		// Cached once for the SwitchBtn handler; the scope methods look the weapon object up again
		// through CameraKick on every call.
		weaponObj = Camera.main.transform.GetComponent<CameraKick>().weaponObj;
	}

	void Update ()
	{
		if (GameR.gameState == GameState.GAMEPLAY) {
			//------用来弹出暂停的
			if (Input.GetKeyUp (KeyCode.Escape)) {
				PauseUI.pauseUIScript.ShowQPause ();
				canvas.SetActive (false);
			}
		}

		SSColor3 (medicalSS, GameR.propManager.getMedical ().getCount ());
		SSColor2 (eggSS, GameR.propManager.getDecoy ().getCount ());

		// Only one of the grenade and clip icons blinks at a time, chosen by the held gun, and the
		// two share the timeS clock.
		if (PlayerRManager.player.curSelectedGun == (int)GUNS.GRENADE) {
			SSColor (gSS, GameR.propManager.getCurSelectedGrenades ().getCount ());
		} else {
			SSColor (clipSS, GameR.weaponManager.GetCurSelectWeapon ().getClips ());
		}

		// eggStartCoolTime starts at -100, so no cooldown shows at startup. Thirty seconds after a
		// throw the fill is 1 - 30 * 0.017 = 0.49, and the overlay turns off once 60 seconds have
		// passed.
		if ((Time.time - eggStartCoolTime) <= eggCoolTime) {
			if (!eggCool.gameObject.active) {

				eggCool.gameObject.SetActiveRecursively (true);
			}
			eggCool.fillAmount = 1.0f - (Time.time - eggStartCoolTime) * eggCoolTime2;
		} else {
			if (eggCool.gameObject.active) {
				eggCool.gameObject.SetActiveRecursively (false);
			}
		}

		// Counters refresh every frame only while the fire flag is set; at other times they change
		// only when a button handler or ShowPlay calls updatePlayData.
		if (FireBtnClick.bPressedFireBtn) {
			updatePlayData ();
		}

		// Clearing the flag outside gameplay stops the per-frame refresh until the flag is set
		// again.
		if (GameR.gameState != GameState.GAMEPLAY) {
			FireBtnClick.bPressedFireBtn = false;
		}
	}

	//简单的实现闪烁效果
	public void SSColor3 (UISprite ss, int count)
	{
		// With none left, the icon flips between white and red every 0.5 s, and any colour other
		// than white is treated as red. Once stock returns it is forced back to white, but only
		// after this flasher has toggled at least once, because timeS3 stays 0 until then.
		if (count <= 0) {
			if ((Time.time - timeS3) > 0.50f) {
				timeS3 = Time.time;
				if (ss.color == Color.white) {
					ss.color = Color.red;
				} else {
					ss.color = Color.white;
				}
			}
		} else {
			if (timeS3 != 0) {
				ss.color = Color.white;
			}
		}
	}
	//简单的实现闪烁效果
	public void SSColor2 (UISprite ss, int count)
	{
		// Same blinking rule as SSColor3, timed by timeS2.
		if (count <= 0) {
			if ((Time.time - timeS2) > 0.50f) {
				timeS2 = Time.time;
				if (ss.color == Color.white) {
					ss.color = Color.red;
				} else {
					ss.color = Color.white;
				}
			}
		} else {
			if (timeS2 != 0) {
				ss.color = Color.white;
			}
		}
	}
	//简单的实现闪烁效果
	public void SSColor (UISprite ss, int count)
	{
		// Same blinking rule as SSColor3, timed by timeS.
		if (count <= 0) {
			if ((Time.time - timeS) > 0.50f) {
				timeS = Time.time;
				if (ss.color == Color.white) {
					ss.color = Color.red;
				} else {
					ss.color = Color.white;
				}
			}
		} else {
			if (timeS != 0) {
				ss.color = Color.white;
			}
		}
	}

	public void updatePlayData ()
	{


		WeaponR weaponR = GameR.weaponManager.GetCurSelectWeapon ();
		if (weaponR.bSniper == true) {
			sniperShot.SetActive (true);
		} else {
			sniperShot.SetActive (false);
		}
		if (GameR.weaponManager.getCurSelectedGun () == (int)GUNS.GRENADE) {
			// The clip label reads 0 while grenades are held, and for any other gun it shows
			// bullets over clips, such as "12/3".
			gunClip.text = "" + 0;
		} else {
			gunClip.text = "" + weaponR.bullets + "/" + weaponR.clips;
		}
		medicalCount.text = "X" + GameR.propManager.getMedical ().getCount ();
		coinsCount.text = "" + PlayerRManager.player.coins;
		eggCount.text = "X" + GameR.propManager.getDecoy ().getCount ();

		// Health is scaled from 0 to 100 down to the slider's 0 to 1, so 75 blood fills it to
		// 0.75; the HP label truncates to a whole number.
		bloodSlider.sliderValue = 0.01f * PlayerRManager.player.blood;
		hp.text = "HP|"+(int)PlayerRManager.player.blood;
		// Each mode picks its kill text and which of the level, task name and time panels are
		// visible. EliteMode leaves the task name and time panels as they were, and modes with no
		// case here change none of these labels.
		switch (GameR.modeManager.curMode) {
		case GameMode.CompetitiveMode:
		case GameMode.SniperMode:
		case GameMode.KnifeMode:
			killCount.text = "" + GangsterQModeManager.killedCount+ "/" + GangsterQModeManager.gangstersCount;
			curLevel.transform.parent.gameObject.SetActive(false);
			taskname.transform.parent.gameObject.SetActive(false);
			leftTime.transform.parent.gameObject.SetActive(false);
			break;
		case GameMode.ZombieMode:
			// The zombie total counts bosses too, so 20 zombies, 1 boss and 2 medium bosses show
			// as "x/23".
			killCount.text = "" + ZombieQModeManager.killedCount+ "/" + (ZombieQModeManager.zombiesCount + ZombieQModeManager.bossCount + ZombieQModeManager.mediumBossCount);
			curLevel.transform.parent.gameObject.SetActive(true);
			curLevel.text="L"+ZombieQModeManager.curSelectLevel;
			taskname.transform.parent.gameObject.SetActive(false);
			leftTime.transform.parent.gameObject.SetActive(false);
			break;
		case GameMode.EliteMode:
			killCount.text = "" + EliteQModeManager.killedCount;
			curLevel.transform.parent.gameObject.SetActive(false);
			break;
		case GameMode.LevelMode:
			killCount.text = "" + LevelModeManager.killedCount+ "/" + LevelModeManager.gangstersCount;
			curLevel.transform.parent.gameObject.SetActive(true);
			curLevel.text="L"+LevelModeManager.curSelectLevel;
			// LevelMode fills the task counter but keeps the task name panel hidden, while
			// BreakBomb and HostageRescue show both.
			task.text = "" + LevelModeManager.hasBreakedBombCount + "/" + LevelModeManager.needBreakBombCount;
			taskname.transform.parent.gameObject.SetActive(false);
			leftTime.transform.parent.gameObject.SetActive(true);
			
			break;
		case GameMode.BreakBomb:
			killCount.text = "" + BreakBombModeManager.killedCount+ "/" + BreakBombModeManager.gangstersCount;
			curLevel.transform.parent.gameObject.SetActive(true);
			curLevel.text="L"+BreakBombModeManager.curSelectLevel;
			task.text = "" + BreakBombModeManager.hasBreakedBombCount + "/" + BreakBombModeManager.needBreakBombCount;
			taskname.transform.parent.gameObject.SetActive(true);
			leftTime.transform.parent.gameObject.SetActive(true);
			break;
		case GameMode.HostageRescue:
			killCount.text = "" + HostageRescueModeManager.killedCount+ "/" + HostageRescueModeManager.gangstersCount;
			curLevel.transform.parent.gameObject.SetActive(true);
			curLevel.text="L"+HostageRescueModeManager.curSelectLevel;
			task.text = "" + HostageRescueModeManager.hasRescueHostageCount + "/" + HostageRescueModeManager.needRescueHostageCount;
			taskname.transform.parent.gameObject.SetActive(true);
			leftTime.transform.parent.gameObject.SetActive(true);
			break;
		}

		if (GameR.weaponManager.isJujiCurSelectGun ()) {
			snperIcon.SetActiveRecursively (true);
		}else{
			snperIcon.SetActiveRecursively(false);
		}
	}

	/// <summary>
	/// PlayBtnResponse raises these flags. bSight is different: the scope methods toggle it, and it
	/// tracks whether the scope overlay is up.
	/// </summary>
	[HideInInspector]
	public bool bReload;
	[HideInInspector]
	public bool
		bJump,
		bCrouch,
		bZoom,
		bSight;

	public GameObject weaponObj;
	public UILabel hp;
	public GameObject canvas;

	public void PlayBtnResponse ()
	{
		// Unmatched button names fall through every branch and do nothing.
		string name = BtnClick.btnname;
		Debug.Log (name);
	 
		if ("ReloadBtn".Equals (name)) {
			bReload = true;
		} else if ("Sniper".Equals (name)) {

		} else if ("Pause".Equals (name)) {
			PauseUI.pauseUIScript.ShowQPause ();
			canvas.SetActive (false);
		} else if ("Jump".Equals (name)) {
			bJump = true;
            
		} else if ("Crouch".Equals(name)){
			
			bCrouch = true;
			
			// bCrouch is only ever set true here, while bHide flips on every crouch press.
			bHide = !bHide;
		} else if ("SwitchBtn".Equals (name)) {
            
			// Leaving the scope must happen before EquipeGun, because ShowWpDeleay resets the zoom
			// and mesh of whichever gun is selected at the time it runs, which should be the gun
			// being put away.
			ShowWpDeleay();
            
			PlayerWeapons playerWeapons = weaponObj.GetComponentInChildren<PlayerWeapons>();
			//-------主枪
			if (GameR.weaponManager.getCurSelectedGun () == GameR.weaponManager.getCurSelectedMainGun ()) {
				GameR.weaponManager.EquipeGun (GameR.weaponManager.getCurSelectedSubGun());
				StartCoroutine(playerWeapons.SelectWeapon(GameR.weaponManager.getCurSelectedSubGun()+1));
			} else {
				//-------副枪
				GameR.weaponManager.EquipeGun (GameR.weaponManager.getCurSelectedMainGun());
				StartCoroutine(playerWeapons.SelectWeapon(GameR.weaponManager.getCurSelectedMainGun()+1));
			}
			Debug.Log (GameR.weaponManager.getCurSelectedSubGun());
			Debug.Log (GameR.weaponManager.getCurSelectedMainGun());

			updatePlayData ();
		} else if ("ClipCount".Equals (name)) {
			//-------如果不是手雷的话
			if (GameR.weaponManager.getCurSelectedGun () != (int)GUNS.GRENADE) {

				WeaponR weaponR = GameR.weaponManager.GetCurSelectWeapon ();
				int price = weaponR.getClipPrice ();
				// Shop.Buy returns how many were bought, and zero leaves everything unchanged.
				// After a purchase, SetAmmo is called on the gun's WeaponBehavior so the held
				// weapon picks up the new clip count.
				int buyCount = Shop.Buy (5, price);
				if (buyCount != 0) {
					weaponR.setClips (weaponR.getClips () + buyCount,false);
					PlayerWeapons playerWeapons = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
					playerWeapons.weaponOrder[GameR.weaponManager.getCurSelectedGun() + 1].GetComponent<WeaponBehavior>().SetAmmo();
					updatePlayData ();
				}
           
			} else {
				PropR p = GameR.propManager.getCurSelectedGrenades ();
				int buycount = Shop.Buy (5, p.getPrice ());
				if (buycount != 0) {
					p.setCount(p.getCount()+buycount,false);
					updatePlayData ();
				}
			}
		} else if ("MedicalBtn".Equals (name)) {
           
			PropR p = GameR.propManager.getMedical ();
			PlayerR player = PlayerRManager.player;
			// At full health the press returns without using a medkit or refreshing the HUD.
			// Otherwise it heals 40, capped at 100, so 80 blood becomes 120 and is then clamped to
			// 100.
			if (p.getCount () > 0) {
				//-----存在,但是不需要
				if (player.blood >= 100) {
					return;
				}
				//-----存在,但是需要
				GameSoundResPlayR.gameSoundResPlayR.DrinkMedkitSound();
				player.setBlood (player.blood + 40);
				if (player.blood > 100) {
					player.setBlood (100);
				}
				p.setCount (p.getCount () - 1,false);
			} else {
				//-----不存在
				int buycount = Shop.Buy (5, p.getPrice ());
				if (buycount != 0) {
					p.setCount (p.getCount () + buycount,false);
				}
           
			}
			updatePlayData ();
		} else if ("GenageBtn".Equals (name)) {

			//-------如果不是手雷的话
			if (GameR.weaponManager.getCurSelectedGun () != (int)GUNS.GRENADE) {
				GameR.weaponManager.SwitchWeapon ((int)GUNS.GRENADE);
				updatePlayData ();
			} else {
				PropR p = GameR.propManager.getCurSelectedGrenades ();
				int buycount = Shop.Buy (5, p.getPrice ());
				if (buycount != 0) {
					p.setCount (p.getCount () + buycount,false);
					updatePlayData ();
				}
			}
		} else if ("Decoy".Equals (name)) {
			PropR p = GameR.propManager.getDecoy ();
			// With no decoys the press only tries a purchase and returns without throwing, whether
			// or not the purchase succeeds.
			if (p.getCount () <= 0) {
				int buycount = Shop.Buy (5, p.getPrice ());
				if (buycount != 0) {
					p.setCount (p.getCount () + buycount,false);
					updatePlayData ();
				}
				return;
			}
            
			if ((Time.time - eggStartCoolTime) <= eggCoolTime) {
				ShowMessage.msg.showMsg (GameStringR.eCooling);
				return;
			}
			// The cooldown restarts before the Egg.bHasEgg check, so a press while a decoy already
			// exists starts the 60 s wait without throwing or spending one.
			eggStartCoolTime = Time.time;
			if (!Egg.bHasEgg) {
				Transform t = PlayerRManager.player.playerController.transform;
				Vector3 et = t.eulerAngles;
				// Only the yaw is kept, so the decoy spawns level and is pushed along the player's
				// horizontal facing.
				et.z = et.x = 0;
				GameObject eggObj = Instantiate (GameR.propManager.getDecoy ().pref, t.position, Quaternion.Euler (et.x, et.y, et.z)) as GameObject;

				eggObj.GetComponent<Rigidbody> ().AddForce (eggObj.transform.forward * 2500);
				p.setCount (p.getCount () - 1,false);
				Egg.liveTime = 10.0f;
				updatePlayData ();
			}
          
		} else if ("RecommandWP".Equals (name)) {
			TJWpUI.tJWpUIScript.ShowRecommandWp (curTjWeapon);
		} else if ("NewGift".Equals (name)) {
			NewPGiftUI.newpGiftUIScript.ShowNewPGiftUI (true);
		} else if ("Zoom".Equals (name)) {

			// Zoom presses are ignored during the sniper-shot cycle. Otherwise ShowWp leaves the
			// scope if it is up, and HideWp enters it, which HideWp only does for sniper guns.
			if (bShooting) {
				return;
			}
			bZoom = true;
			GameSoundResPlayR.gameSoundResPlayR.SwitchShotSound ();
			if (bSight) {
				ShowWp ();
			} else {
				HideWp ();
			}
		}
	}
	private bool bShooting = false;
	/// <summary>
	/// eggCoolTime is the decoy cooldown in seconds, and eggCoolTime2 turns elapsed seconds into
	/// the fill fraction the overlay loses.
	/// </summary>
	private float eggStartCoolTime = -100;
	private float eggCoolTime = 60;
	private float eggCoolTime2 = 0.017f;
	private float gCoolTime2 = 0.1f;
	public static float gCoolTime = 10, gStartCoolTime = -100;

	/// <summary>
	/// Only acts while scoped. It starts both coroutines by name so ShowWp can cancel them by name:
	/// ShowWpDeleay2 drops the scope after 0.4 s, and HideWpFromSniper brings it back after the
	/// fire rate plus 0.2 s. With FRATES of 1.0, the view unzooms at 0.4 s and rezooms at 1.2 s.
	/// </summary>
	public void ShowWpFromSniper ()
	{ 
		if (!bSight) {
			return;
		}
		bShooting = true;
		StartCoroutine ("HideWpFromSniper");


		StartCoroutine ("ShowWpDeleay2");
	} 

	public IEnumerator HideWpFromSniper ()
	{
		yield return new WaitForSeconds (GameR.weaponManager.GetCurSelectWeapon ().FRATES + 0.2f);
		cameraFovS.gameObject.SetActive (true);
		bSight = true;
		slight.SetActive (true);
		PlayerWeapons PlayerWeaponsComponent = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
		WeaponBehavior wb = PlayerWeaponsComponent.weaponOrder[GameR.weaponManager.getCurSelectedGun () + 1].GetComponent<WeaponBehavior>();
		wb.weaponMesh.SetActive (false);
		// Zoom FOV is fovmin at a slider value of 0 and rises by 37 across the slider's full
		// travel.
		wb.zoomFOV = cameraFovS.sliderValue * 37 + GameR.fovmin;
		
		// Clearing bShooting lets the Zoom button work again.
		bShooting = false;
	}

	
	
	public void ShowWp ()
	{		// Only the scope coroutines are stopped; the countdown and a weapon switch go on.
		StopCoroutine ("HideWpFromSniper");
		StopCoroutine ("ShowWpDeleay2");
		cameraFovS.gameObject.SetActive (false);
		bSight = false;
		slight.SetActive (false);
		PlayerWeapons PlayerWeaponsComponent = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
		WeaponBehavior wb = PlayerWeaponsComponent.weaponOrder[GameR.weaponManager.getCurSelectedGun () + 1].GetComponent<WeaponBehavior>();
		// Puts the held gun back to a zoomFOV of 60 with its mesh visible, and clears bShooting so
		// Zoom responds again.
		wb.zoomFOV = 60;
		wb.weaponMesh.SetActive (true);
		bShooting = false;
	}
	//-----通过一定的延迟来还原缩放
	public IEnumerator ShowWpDeleay2 ()
	{
		yield return new WaitForSeconds (0.4f);
		cameraFovS.gameObject.SetActive (false);
		bSight = false;
		slight.SetActive (false);
		PlayerWeapons PlayerWeaponsComponent = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
		WeaponBehavior wb = PlayerWeaponsComponent.weaponOrder[GameR.weaponManager.getCurSelectedGun () + 1].GetComponent<WeaponBehavior>();
		wb.zoomFOV = 60;
		wb.weaponMesh.SetActive (true);
	}

	/// <summary>
	/// Immediate form of the same reset. It neither stops the scope coroutines nor touches
	/// bShooting.
	/// </summary>
	private void ShowWpDeleay(){
		cameraFovS.gameObject.SetActive (false);
		bSight = false;
		slight.SetActive (false);
		PlayerWeapons PlayerWeaponsComponent = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
		WeaponBehavior wb = PlayerWeaponsComponent.weaponOrder[GameR.weaponManager.getCurSelectedGun () + 1].GetComponent<WeaponBehavior>();
		wb.zoomFOV = 60;
		wb.weaponMesh.SetActive (true);
	}

	public void HideWp ()
	{
		// Does nothing when already scoped or when the selected gun is not a sniper. When it does
		// scope in, it hides the weapon mesh so it does not cover the scope overlay.
		if (bSight || GameR.weaponManager.isSniper (PlayerRManager.player.curSelectedGun) == false) {
			return;
		}
		cameraFovS.gameObject.SetActive (true);
		bSight = true;
		slight.SetActive (true);
		PlayerWeapons PlayerWeaponsComponent = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
		WeaponBehavior wb = PlayerWeaponsComponent.weaponOrder[GameR.weaponManager.getCurSelectedGun () + 1].GetComponent<WeaponBehavior>();
		wb.weaponMesh.SetActive (false);
		wb.zoomFOV = cameraFovS.sliderValue * 37 + GameR.fovmin;
	}

	/// <summary>
	/// Switches to the recommended weapon, then asks for a new recommendation, which may be another
	/// weapon or -1.
	/// </summary>
	public void UnlockWeaponCallback ()
	{
		GameR.weaponManager.SwitchWeapon (curTjWeapon);
		ShowTjWeapon ();
	}

	public void ShowTjWeapon ()
	{
		curTjWeapon = WeaponRecommend.getRecommendWeaponIndex ();
		// An index of -1 hides the recommendation sprite, and its sprite name is set only when
		// there is a weapon to show.
		tjWpSprite.gameObject.SetActive (curTjWeapon != -1);
		if (curTjWeapon != -1) {
			tjWpSprite.spriteName = GameR.weaponManager.GetWeapon (curTjWeapon).getSpriteName ();
		}
	}


	//-----显示PlayUI:,如果是显示的话就显示枪的数量,药箱.手雷的数量
	public void ShowPlay (bool bShow)
	{
		if (bShow) {
			GameR.SetGameState (GameState.GAMEPLAY);
			// The guide panel appears only while ydcount is below 2 and is hidden after 8 s
			// through HideYDPanel, which Invoke calls by name.
			if (GameR.gameManager.ydcount >= 2) {
				ydPanel.SetActive (false);
			} else {
				ydPanel.SetActive (true);
				Invoke ("HideYDPanel", 8f);
			}

			playUI.SetActive (true);
			cameraFovS.gameObject.SetActive (false);
			ShowTjWeapon (); 
			updatePlayData ();
			canvas.SetActive (true);
        
		} else {
			playUI.SetActive (false);
			canvas.SetActive (false);
		}
	}

	public void HideYDPanel(){
		ydPanel.SetActive (false);
	}
    public UILabel XV;
	public void DoCameraFovS ()
	{
		PlayerWeapons PlayerWeaponsComponent = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
		WeaponBehavior wb = PlayerWeaponsComponent.weaponOrder[GameR.weaponManager.getCurSelectedGun () + 1].GetComponent<WeaponBehavior>();
		// This path adds 1 rather than fovmin. The label shows magnification as 60 / zoomFOV, so a
		// slider value of 0.5 gives a zoomFOV of 19.5 and the text "X3.1".
		wb.zoomFOV = cameraFovS.sliderValue * 37 + 1;
        XV.text = "X"+(60 / wb.zoomFOV).ToString("0.0");
	}

	public void StartShowTime ()
	{
		// Stopping by name first keeps at most one countdown running.
		StopCoroutine ("ShowTime");
		StartCoroutine ("ShowTime");
	}

	IEnumerator ShowTime ()
	{
		// ilt starts at 1 so the loop is entered. In modes with no case, ilt stays 1 and the
		// coroutine ticks every second until the game state leaves GAMEPLAY.
		int ilt = 1;
		while (ilt >= 0) {
			if (GameR.gameState != GameState.GAMEPLAY) {
				StopCoroutine ("ShowTime");
				break;
			}
			switch (GameR.modeManager.curMode) {
			case GameMode.LevelMode:
				// With a 180 s limit and 65.3 s played, ilt is (int)114.7 = 114, shown as "01:54".
				// At 0 or below the game is marked lost and the game-over screen opens, and the
				// loop ends after the next wait if ilt has gone negative or the state has left
				// GAMEPLAY.
				ilt = (int)(LevelModeManager.timeLimit - (Time.time - LevelModeManager.playTime));
				leftTime.text = "" + (ilt / 60).ToString ("00") + ":" + (ilt % 60).ToString ("00");
				if (ilt <= 0) {
					GameR.gameManager.bGameOver = true;
					GameR.gameManager.bWin = false;
					OverUI.overUIScript.ShowGameOver (1);
				}
				break;
			case GameMode.BreakBomb:
				ilt = (int)(BreakBombModeManager.timeLimit - (Time.time - BreakBombModeManager.playTime));
				leftTime.text = "" + (ilt / 60).ToString ("00") + ":" + (ilt % 60).ToString ("00");
				if (ilt <= 0) {
					GameR.gameManager.bGameOver = true;
					GameR.gameManager.bWin = false;
					OverUI.overUIScript.ShowGameOver (1);
				}
				break;
			case GameMode.HostageRescue:
				ilt = (int)(HostageRescueModeManager.timeLimit - (Time.time - HostageRescueModeManager.playTime));
				leftTime.text = "" + (ilt / 60).ToString ("00") + ":" + (ilt % 60).ToString ("00");
				if (ilt <= 0) {
					GameR.gameManager.bGameOver = true;
					GameR.gameManager.bWin = false;
					OverUI.overUIScript.ShowGameOver (1);
				}
				break;
			}
			yield return new WaitForSeconds (1.0f);
		}
	}

}
