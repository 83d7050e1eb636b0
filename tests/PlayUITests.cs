/*
 * Checks the in-round HUD driven by PlayUI through typed commands, on rounds set up by Round, with
 * Kill and Get used to act on and fetch scene objects. The tests cover counters and boxes per
 * mode, the play buttons, weapon mesh animations, sniper zoom, medkits, the decoy cooldown and
 * grenade buying. Labels are read after Refresh, and coin checks compare against
 * PlayerR.StartCoins minus what the buttons spent.
 */
using UnityEngine;
using Xunit;

public class PlayUITests : RoundTest {
	/// <summary>
	/// Read through the static playUIScript at each use, so the script of the current round is the
	/// one seen.
	/// </summary>
	static PlayUI Ui {
		get { return PlayUI.playUIScript; }
	}

	// The HUD refreshes while Fire is held.
	static void Refresh() {
		Do("press Fire", "release Fire");
	}

	[Fact]
	public void HudShowsCountsFlashesEmptyStockAndDrainsDecoyCooldown() {
		// BreakBomb level 2 has a kill target of 3 and a task of 2. A medkit count of 0 makes its
		// sprite flash.
		Round(GameMode.BreakBomb, 2);
		GameR.propManager.getMedical().setCount(0, false);
		Refresh();
		Assert.Equal("0/3", Label("KillCount"));
		Assert.Equal("0/2", Label("Task"));
		Assert.Equal("L2", Label("CurLevel"));
		Assert.Equal("0/3", Label("GunClip"));
		Assert.Equal("X0", Label("MedicalCount"));
		Assert.Equal("HP|100", Label("HP"));
		UISprite ss = Get<UISprite>("MedicalSS");
		Color c = ss.color;
		Do("wait 0.5");
		// At half a second the sprite is white or red but not its first color; at one second it
		// has its first color again.
		Assert.NotEqual(c, ss.color);
		Assert.True(ss.color == Color.white || ss.color == Color.red);
		Do("wait 0.5");
		Assert.Equal(c, ss.color);
		GameR.propManager.getMedical().setCount(1, false);
		Do("wait 0.1");
		// Once a medkit is held again, the flashing stops and the sprite is white within 0.1 s.
		Assert.Equal(Color.white, ss.color);
		Assert.Null(Find("EggCool"));
		Do("click Decoy");
		float fill = Get<UISprite>("EggCool").fillAmount;
		// EggCool exists only after a decoy is thrown. Its fill starts near 1 and loses about 0.17
		// over 10 s, roughly 0.017 a second.
		Assert.InRange(fill, 0.9f, 1);
		Do("wait 10");
		Assert.Equal(fill - 0.17f, Get<UISprite>("EggCool").fillAmount, 2);
	}

	// The bomb, hostage and level modes show GangsterQ's kills.
	[Theory]
	[InlineData(GameMode.CompetitiveMode, "Gangster1", "1/4", null, "")]
	[InlineData(GameMode.ZombieMode, "Zombie1", "1/6", null, "CurLevelBox")]
	[InlineData(GameMode.EliteMode, "Gangster1", "1", null, "LeftTimeBox TaskBox")]
	[InlineData(GameMode.LevelMode, "Gangster1", "1/2", "0/1", "CurLevelBox LeftTimeBox")]
	[InlineData(GameMode.BreakBomb, "Gangster1", "1/2", "0/1", "CurLevelBox LeftTimeBox TaskBox")]
	[InlineData(GameMode.HostageRescue, "Gangster1", "1/2", "0/1", "CurLevelBox LeftTimeBox TaskBox")]
	public void HudShowsKillsAndBoxesOfMode(GameMode mode, string enemy, string kills, string task, string boxes) {
		Round(mode);
		Kill(enemy);
		Refresh();
		Assert.Equal(kills, Label("KillCount"));
		// A null task stands for an empty Task label in modes that have no task.
		Assert.Equal(task ?? "", Label("Task"));
		string shown = "";
		// shown collects the boxes found in a fixed order, so boxes names exactly those a mode
		// shows. ZombieMode, for example, gives "CurLevelBox", and competitive gives "".
		foreach (string b in new[] { "CurLevelBox", "LeftTimeBox", "TaskBox" }) if (Find(b)) shown += " " + b;
		Assert.Equal(boxes, shown.Trim());
	}

	[Fact]
	public void PlayButtonsAct() {
		Round(GameMode.CompetitiveMode);
		Do("click ReloadBtn", "click Jump", "click Crouch");
		// Reload, jump and crouch are checked only through the flags they set on the HUD script.
		Assert.True(Ui.bReload && Ui.bJump && Ui.bCrouch);
		Do("click Pause");
		Assert.Equal(GameState.PAUSE, GameR.gameState);
		// Pause removes the Canvas, and Resume brings back GAMEPLAY and the Fire button.
		Assert.Null(Find("Canvas"));
		Do("click Resume");
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.NotNull(Find("Fire"));
		Do("click SwitchBtn");
		Assert.Equal(4, Player.curSelectedGun);
		// The player's gun index is one less than PlayerWeapons' currentWeapon: gun 4 is weapon 5
		// here, and grenade 8 is weapon 9 below.
		Assert.Equal(5, Get<PlayerWeapons>("Weapons").currentWeapon);
		Do("click ClipCount");
		Assert.Equal(8, GameR.weaponManager.GetWeapon(4).clips);
		Assert.Equal(8, Get<WeaponBehavior>("Weapon5").ammo);
		// ClipCount buys clips for the held gun: 8 clips, matched by the ammo on Weapon5, for 250
		// coins.
		Assert.Equal(PlayerR.StartCoins - 250, Player.coins);
		Do("click GenageBtn");
		Assert.Equal(8, Player.curSelectedGun);
		Assert.Equal(9, Get<PlayerWeapons>("Weapons").currentWeapon);
		Do("click Decoy");
		Assert.True(Egg.bHasEgg);
		// The thrown decoy sets Egg.bHasEgg and leaves no decoys.
		Assert.Equal(0, GameR.propManager.getDecoy().getCount());
		Do("click RecommandWP");
		Assert.Equal(GameState.WPTJ, GameR.gameState);
		Assert.Equal("M4A1", Label("GunName"));
		Do("click Unlock");
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.True(GameR.weaponManager.GetWeapon(1).active);
		Assert.Equal(1, Player.curSelectedGun);
		// Unlocking from the recommendation activates and selects M4A1 (weapon 1), returns to
		// play, and moves the recommendation sprite on to weapon 2.
		Assert.Equal(GameR.weaponManager.GetWeapon(2).spriteName, Get<UISprite>("TjWpSprite").spriteName);
		Do("click NewGift");
		Assert.Equal(GameState.NEWPGIFT, GameR.gameState);
		// With nothing left to recommend, the button is hidden with the sprite and play goes on.
		for (int i = 2; i < 20; i++) GameR.weaponManager.GetWeapon(i).setActive(true, false);
		Round(GameMode.CompetitiveMode);
		// Do returns the printed text, so the hidden button's click yields this message instead of
		// a state change.
		Assert.Equal("no active RecommandWP\n", Do("click RecommandWP"));
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
	}

	// The gun's mesh draws it, plays its shot and lets it shoot again when the clip ends; the grenade is thrown.
	[Fact]
	public void WeaponMeshAnimatesDrawShotAndGrenadeThrow() {
		Round(GameMode.CompetitiveMode);
		Do("click SwitchBtn");
		WeaponBehavior wb = Get<WeaponBehavior>("Weapon5");
		Animation a = wb.weaponMesh.GetComponent<Animation>();
		Assert.True(a.IsPlaying("draw"));
		// The gun's shooting interval is 0.22 of the shoot1 clip's length.
		Assert.Equal(a["shoot1"].length * 0.22f, GameR.weaponManager.GetWeapon(4).shootingInterval, 4);
		Do("wait 1", "shoot Gangster0");
		Assert.True(a.IsPlaying("shoot1"));
		wb.canShoot = false;
		Do("wait 1");
		// canShoot, cleared by hand, is set again within a second as the shot ends.
		Assert.True(wb.canShoot);
		Do("click GenageBtn");
		Animation g = Get<WeaponBehavior>("Weapon9").weaponMesh.GetComponent<Animation>();
		Assert.True(g.IsPlaying("deploy"));
		Do("wait 1", "shoot Gangster0");
		Assert.True(g.IsPlaying("pullpin"));
		Do("wait 0.6");
		// The grenade plays pullpin on shooting, throw 0.6 s later, and deploy again 0.5 s after
		// that.
		Assert.True(g.IsPlaying("throw"));
		Do("wait 0.5");
		Assert.True(g.IsPlaying("deploy"));
	}

	// Only a sniper gun zooms; the slider sets the zoom FOV and the magnification shown; the countdown goes on.
	[Theory]
	[InlineData(0, true)]
	[InlineData(4, false)]
	public void ZoomWithSniperGunHidesGunAndSetsFov(int gun, bool zooms) {
		Round(GameMode.LevelMode);
		GameR.weaponManager.SwitchWeapon(gun);
		WeaponBehavior wb = Get<WeaponBehavior>("Weapon" + (gun + 1));
		Do("click Zoom");
		Assert.Equal(zooms, Ui.bSight);
		Assert.Equal(!zooms, wb.weaponMesh.activeSelf);
		// Gun 0 zooms: its mesh is hidden, zoomFOV becomes 19.5 and the FOV slider appears. Gun 4
		// keeps 60 and shows no slider.
		Assert.Equal(zooms ? 19.5f : 60, wb.zoomFOV, 3);
		Assert.Equal(zooms, Find("CameraFovS") != null);
		if (!zooms) return;
		Ui.cameraFovS.value = 0.9f;
		Ui.DoCameraFovS();
		// A slider value of 0.9, applied by calling DoCameraFovS directly, gives zoomFOV 34.3 and
		// shows X1.7.
		Assert.Equal(34.3f, wb.zoomFOV, 3);
		Assert.Equal("X1.7", Label("XV"));
		Do("click Zoom");
		Assert.True(wb.weaponMesh.activeSelf);
		Assert.Equal(60, wb.zoomFOV);
		string left = Ui.leftTime.text;
		Do("wait 1.1");
		Assert.NotEqual(left, Ui.leftTime.text);
	}

	// A medkit does nothing at full health, heals 40 up to 100, and when none is left buys 5.
	[Theory]
	[InlineData(2, 100, 100, 2, 0)]
	[InlineData(2, 50, 90, 1, 0)]
	[InlineData(2, 70, 100, 1, 0)]
	[InlineData(0, 50, 50, 5, 500)]
	public void MedkitHealsOrBuys(int count, float blood, float healed, int left, int paid) {
		Round(GameMode.ZombieMode);
		GameR.propManager.getMedical().setCount(count, false);
		Player.setBlood(blood);
		// 50 + 40 = 90, 70 + 40 is capped at 100, and at 100 nothing is used. With none held, 5
		// are bought for 500 coins and the blood stays at 50.
		Do("click MedicalBtn");
		Assert.Equal(healed, Player.blood);
		Assert.Equal(left, GameR.propManager.getMedical().getCount());
		Assert.Equal(PlayerR.StartCoins - paid, Player.coins);
	}

	[Fact]
	public void DecoyRefusedWithinCooldown() {
		Round(GameMode.ZombieMode);
		GameR.propManager.getDecoy().setCount(2, false);
		Do("click Decoy", "wait 11");
		Assert.False(Egg.bHasEgg);
		// The cooldown outlasts the egg: at 11 s the egg is gone, yet a second press is refused
		// with eCooling and one decoy is kept.
		Do("click Decoy");
		Assert.False(Egg.bHasEgg);
		Assert.Equal(1, GameR.propManager.getDecoy().getCount());
		Assert.Equal(GameStringR.eCooling, Label("MsgLabel"));
	}

	// With the grenade in hand, a second press and the clip button buy grenades.
	[Fact]
	public void GrenadeSlotBuysGrenades() {
		Round(GameMode.ZombieMode);
		Do("click GenageBtn", "click GenageBtn", "click ClipCount");
		// The two purchases together leave 13 grenades and cost 1000 coins.
		Assert.Equal(13, GameR.propManager.getCurSelectedGrenades().getCount());
		Assert.Equal(PlayerR.StartCoins - 1000, Player.coins);
		Refresh();
		// For the grenade slot, GunClip shows a single number rather than a clip and stock pair.
		Assert.Equal("0", Label("GunClip"));
	}
}
