/*
 * Assembles a map scene from blank parts: a player rig whose camera holds the guns, a GamePlay
 * object whose resources MapRoles then fills with points and role prefabs, and a UI Root of play,
 * pause, over, offer, gift and message screens. Screens get their widgets through fields, and most
 * buttons go through BtnClick. Commands.Find resolves a name to the last created active object, so
 * the order below decides which duplicate name, such as "Home" or "Close", a click reaches.
 */
using UnityEngine;
using B = Build;

// Builds a map scene ("map1".."map3"): the player with camera and guns, the round's resources,
// the points and role prefabs (MapRoles), and the play screens, named as the scripts look them up.
public static class MapScene {
	/// <summary>
	/// Commands.Start registers this for scenes 1 to 3, so every map runs this same build.
	/// </summary>
	public static void Build() {
		GameObject player = B.Go("Player", null, "Player");
		player.AddComponent<Rigidbody>();
		player.AddComponent<BoxCollider>();
		player.AddComponent<FPSRigidBodyWalker>();
		player.AddComponent<FPSPlayer>();
		GameObject rig = B.Go("FPSCamera", player, "FPSCamera");
		GameObject cam = B.Go("MainCamera", rig, "MainCamera");
		cam.transform.localPosition = new Vector3(0, 1.6f, 0);
		cam.AddComponent<Camera>();
		GameObject weapons = B.Go("Weapons", cam);
		// CameraKick needs both the player and the weapon root, so it is wired only after Weapons
		// exists.
		CameraKick kick = cam.AddComponent<CameraKick>();
		kick.playerObj = player;
		kick.weaponObj = weapons;
		// Gun i of the weapon list is weaponOrder[i + 1].
		PlayerWeapons pw = weapons.AddComponent<PlayerWeapons>();
		// All 57 slots get a real gun, because Commands.Shoot reads weaponOrder[pw.currentWeapon]
		// and sends "shoot1" to its weaponMesh; a null slot or a gun without a mesh there would
		// throw.
		pw.weaponOrder = new GameObject[57];
		for (int i = 0; i < pw.weaponOrder.Length; i++) {
			GameObject w = B.Go("Weapon" + i, weapons);
			GameObject mesh = w.AddComponent<WeaponBehavior>().weaponMesh = B.Go("Mesh", w);
			Animation a = mesh.AddComponent<Animation>();
			// Every gun mesh gets the same seven half-second clips, whatever kind of gun it is.
			foreach (string c in new string[] { "draw", "shoot1", "shootfast", "idle", "pullpin", "throw", "deploy" }) {
				a.AddClip(new AnimationClip { name = c, length = 0.5f }, c);
			}
			mesh.AddComponent<WeaponAnimR>();
			pw.weaponOrder[i] = w;
		}
		WeaponEffects we = weapons.AddComponent<WeaponEffects>();
		we.weaponObj = weapons;
		// One two-clip array serves every surface and melee impact slot, so a hit on any material
		// has sounds.
		we.defaultImpactSounds = we.metalImpactSounds = we.woodImpactSounds = we.waterImpactSounds = we.glassImpactSounds
			= we.fleshImpactSounds = we.defaultImpactSoundsMelee = we.metalImpactSoundsMelee = we.woodImpactSoundsMelee
			= we.fleshImpactSoundsMelee = B.Clips("impact", 2);
		// Every surface slot points to the same Spark prefab; bloodEffect is the only one set
		// apart.
		we.hitEffect = we.brickEffect = we.metalEffect = we.woodEffect = we.concreteEffect = we.sandEffect = Effect("Spark");
		we.bloodEffect = Effect("Blood");

		// MapRoles.Build below writes the role, hostage and bomb prefabs into this same GameResR,
		// so res must exist before that call.
		GameObject gp = B.Go("GamePlay");
		gp.AddComponent<GamePlayR>();
		GameResR res = gp.AddComponent<GameResR>();
		res.fireEffect = B.Add<ParticleSystem>("FireEffect", gp);
		res.hitWallEffect = Effect("HitWall");
		res.zombieDieExplosion = Effect("ZombieDieExplosion");
		res.bloodOutEffectGreen = Effect("BloodGreen");
		res.bloodOutEffectRed = Effect("BloodRed");
		res.skybox1 = new Material(Shader.Find("Skybox/6 Sided"));
		GameSoundResPlayR snd = gp.AddComponent<GameSoundResPlayR>();
		snd.menuSound = B.Clip("menu", 60);
		snd.surroundings2 = B.Clips("surroundings", 2);
		snd.m4shoot = B.Clips("m4shoot", 2);
		snd.m4clipin = B.Clip("m4clipin");
		snd.m4clipout = B.Clip("m4clipout");
		snd.ak47Shoot = B.Clip("ak47Shoot");
		snd.ak47Clipin = B.Clip("ak47Clipin");
		snd.ak47Clipout = B.Clip("ak47Clipout");
		snd.awpShoot = B.Clip("awpShoot");
		snd.awpClipin = B.Clip("awpClipin");
		snd.awpClipout = B.Clip("awpClipout");
		snd.awpBoltpullback = B.Clip("awpBoltpullback");
		snd.awpBoltpullforward = B.Clip("awpBoltpullforward");
		snd.knifeShoot = B.Clips("knifeShoot", 1);
		snd.helpMe = B.Clip("helpMe");
		snd.thanks = B.Clip("thanks");
		snd.go = B.Clip("go");
		snd.goodOne = B.Clip("goodOne");
		snd.zExplosion = B.Clip("zExplosion");
		snd.hit = B.Clip("hit");
		snd.nice = B.Clip("nice");
		snd.gDie = B.Clip("gDie");
		snd.drinkMedkit = B.Clip("drinkMedkit");
		snd.switchShot = B.Clip("switchShot");
		snd.buttonClick = B.Clip("buttonClick");
		gp.AddComponent<EffectsManagerR>();
		gp.AddComponent<GameSoundManagerPlay>();
		// Adds the map points and fills res with the gangster, zombie, boss, hostage and bomb
		// prefabs.
		MapRoles.Build(res);

		// The decoy PlayUI throws.
		GameObject egg = EngineHost.Prefab("Egg");
		egg.tag = "Egg";
		egg.AddComponent<Egg>();
		egg.AddComponent<Rigidbody>();
		// The decoy's prefab is set on the shared prop manager, so it is in place before PlayUI
		// can throw one.
		GameR.propManager.getDecoy().pref = egg;

		GameObject ui = B.Go("UI Root");
		ui.AddComponent<AdjustGui>();
		PlayUI play = B.Add<PlayUI>("PlayUI", ui);
		GameObject p = play.playUI = B.Go("Play", play.gameObject);
		play.canvas = B.Go("Canvas", play.gameObject);
		// Fire carries FireBtnClick and a UIButton but no BtnClick, so Commands.Click sends
		// OnClick straight to FireBtnClick instead of through the game-state routing.
		B.Add<FireBtnClick>("Fire", play.canvas).gameObject.AddComponent<UIButton>();
		play.sniperShot = B.Go("SniperShot", p);
		play.cameraFovS = B.Slider(p, "CameraFovS", 0.5f);
		play.slight = B.Go("Slight", p);
		play.gunClip = B.Label(p, "GunClip");
		play.medicalCount = B.Label(p, "MedicalCount");
		play.coinsCount = B.Label(p, "CoinsCount");
		play.eggCount = B.Label(p, "EggCount");
		play.gCount = B.Label(p, "GCount");
		play.killCount = B.Label(p, "KillCount");
		play.hp = B.Label(p, "HP");
		play.task = B.Label(p, "Task");
		play.XV = B.Label(p, "XV");
		// PlayUI shows or hides these three by their parents.
		play.curLevel = B.Label(B.Go("CurLevelBox", p), "CurLevel");
		play.leftTime = B.Label(B.Go("LeftTimeBox", p), "LeftTime");
		play.taskname = B.Sprite(B.Go("TaskBox", p), "TaskName", "task");
		play.medicalSS = B.Sprite(p, "MedicalSS");
		play.clipSS = B.Sprite(p, "ClipSS");
		play.gSS = B.Sprite(p, "GSS");
		play.eggSS = B.Sprite(p, "EggSS");
		play.eggCool = B.Sprite(p, "EggCool");
		play.gCool = B.Sprite(p, "GCool");
		play.genageSprite = B.Sprite(p, "GenageSprite");
		// The recommended weapon's sprite is the button that offers it, hidden with it.
		play.tjWpSprite = B.Sprite(p, "TjWpSprite");
		B.Button(play.tjWpSprite.gameObject, "RecommandWP");
		play.egg = B.Go("EggIcon", p);
		play.bloodSlider = B.Slider(p, "BloodSlider", 1f);
		play.snperIcon = B.Go("SniperIcon", p);
		play.ydPanel = B.Go("YDPanel", p);
		play.weaponObj = weapons;
		foreach (string name in new string[] { "ReloadBtn", "Sniper", "Pause", "Jump", "Crouch", "SwitchBtn", "ClipCount",
				"MedicalBtn", "GenageBtn", "NewGift", "Zoom" }) {
			B.Button(p, name);
		}
		play.eggBtn = B.Button(p, "Decoy");

		// Both the pause and over panels have "Home"; the over screen is created later, so while
		// both are active a click on "Home" reaches the over screen's button.
		PauseUI pause = B.Add<PauseUI>("PauseUI", ui);
		pause.pauseUI = B.Go("PausePanel", pause.gameObject);
		B.Button(pause.pauseUI, "Resume");
		B.Button(pause.pauseUI, "Home");

		OverUI over = B.Add<OverUI>("OverUI", ui);
		GameObject o = over.overUI = B.Go("OverPanel", over.gameObject);
		over.result = B.Label(o, "Result");
		over.reward = B.Label(o, "Reward");
		over.kills = B.Label(o, "Kills");
		over.headshots = B.Label(o, "Headshots");
		B.Button(o, "Home");
		B.Button(o, "Again");

		TJWpUI tj = B.Add<TJWpUI>("TJWpUI", ui);
		GameObject t = tj.tjWpUI = B.Go("TJWpPanel", tj.gameObject);
		tj.gunName = B.Label(t, "GunName");
		tj.price = B.Label(t, "Price");
		tj.gunSprite = B.Sprite(t, "GunSprite");
		B.Button(t, "Unlock");
		B.Button(t, "Close");

		QDT qdt = B.Add<QDT>("QDT", ui);
		qdt.enemyBlood = B.Slider(qdt.gameObject, "EnemyBlood");
		qdt.headShot = B.Label(qdt.gameObject, "HeadShot", "Headshot!").gameObject;
		qdt.coins = B.Label(qdt.gameObject, "CoinsWon");

		// The map scene builds its own gift dialog; since it comes after TJWpUI, its "Close" wins
		// while both panels are active.
		MenuScene.NewPlayerGift(ui);
		ShowMessage msg = B.Add<ShowMessage>("Message", ui);
		msg.msgLabel = B.Label(msg.gameObject, "MsgLabel");
	}

	// A short-lived effect; ClearEffect finds it by its tag.
	static GameObject Effect(string name) {
		// Every effect here is a prefab tagged "EF" that DestroyEffect removes after one second.
		GameObject go = EngineHost.Prefab(name);
		go.tag = "EF";
		go.AddComponent<DestroyEffect>().duration = 1f;
		return go;
	}
}
