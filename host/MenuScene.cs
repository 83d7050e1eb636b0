/*
 * Builds the menu scene as a single UI Root of screen components, each handed its panel and
 * widgets through fields and left to its own code to show or hide. A button either carries
 * BtnClick, which passes the click on by name, or calls a given screen's OnClick. The top bar
 * object is shared by CommonUI and the tabs, and the equip and shop lists are sized from
 * GameR.propManager, which must already hold its armors, gloves and grenades when Build runs.
 */
using System;
using UnityEngine;
using B = Build;

// Builds scene 0, the menu: loading, the menu and every screen, named as the scripts look them up.
// A click goes to the last created active object of a name, so a dialog is created after the
// screens it covers (several have a "Close").
public static class MenuScene {
	public static void Build() {
		GameObject ui = B.Go("UI Root");
		GameSoundResR snd = B.Add<GameSoundResR>("GameSoundRes", ui);
		snd.buttonClick = B.Clip("buttonClick");
		snd.unlock = B.Clip("unlock");
		snd.upgrade = B.Clip("upgrade");
		// Only this clip is 0.1 seconds long; the others keep the one-second default.
		snd.upgrading = B.Clip("upgrading", 0.1f);
		snd.equip = B.Clip("equip");
		snd.buyBullet = B.Clip("buyBullet");

		Loading load = B.Add<Loading>("Loading", ui);
		load.loadObj = B.Go("LoadingPanel", load.gameObject);

		MenuFps1 menu = B.Add<MenuFps1>("Menu", ui);
		menu.menuObj = B.Go("MenuPanel", menu.gameObject);
		// These four call MenuFps1.OnClick directly rather than going through BtnClick.
		Buttons(menu.menuObj, menu, "Play", "Weapon", "Exit", "Redeem");

		ExitFps1 exit = B.Add<ExitFps1>("ExitDialog", ui);
		GameObject e = B.Go("ExitPanel", exit.gameObject);
		// Fade adds a UIPanel at alpha 0, so Commands.Find skips everything under ExitPanel and
		// "Exit" resolves to the menu's button until the panel's alpha rises above 0.
		exit.at = B.Fade(e);
		exit.exit = B.Go("ExitBox", e);
		exit.rate = B.Go("RateBox", e);
		Buttons(exit.exit, exit, "Exit", "Close", "Game1", "Game2");
		B.Button(exit.rate, "Rate", exit);
		// Both boxes start inactive, so even once the panel has faded in, their buttons are not
		// found until one of them is activated.
		exit.exit.SetActive(false);
		exit.rate.SetActive(false);

		StoreFps1 store = B.Add<StoreFps1>("Store", ui);
		store.levelObj = B.Go("StorePanel", store.gameObject);
		// Store's Level1 to Level6 share names with the zombie level buttons made later; while
		// both panels are active, a click on "Level1" reaches ZombieLevelPanel's button.
		Buttons(store.levelObj, store, "Level1", "Level2", "Level3", "Level4", "Level5", "Level6", "Close");

		LevelInfoFps1 li = B.Add<LevelInfoFps1>("LevelInfo", ui);
		li.levelInfo = B.Go("LevelInfoPanel", li.gameObject);
		li.task = B.Label(li.levelInfo, "Task");
		li.task2 = B.Label(li.levelInfo, "Task2");
		li.slider = B.Slider(li.levelInfo, "LoadSlider");
		Buttons(li.levelInfo, li, "PlayBtn", "CloseBtn");

		// The top bar shows with the weapon screen and the begin flow.
		CommonUI common = B.Add<CommonUI>("TopBarPanel", ui);
		GameObject top = common.gameObject;
		common.coins = B.Label(top, "Coins");
		common.mode = B.Label(top, "Mode");
		common.modeSprite = B.Sprite(top, "ModeSprite");
		Buttons(top, null, "SwitchMode", "CoinsBtn", "LiBao", "NewPLiBao", "BeginButtom");
		// The bar is hidden once its widgets exist; AESWComm.ShowAESWComm(true) turns it back on
		// through commonObj, and the tab strip's Close turns it off again.
		top.SetActive(false);

		AESWComm comm = B.Add<AESWComm>("Tabs", ui);
		comm.aeswObj = B.Go("TabsPanel", comm.gameObject);
		comm.commonObj = top;
		// ShowCommBtn turns a tab name's first character into the index into tabs and tabStates,
		// so these names must keep their leading digits in this order; "2Shop" gives '2' - '0' =
		// 2, which colours tabs[2] green and sets GameState.SHOP2.
		comm.tabs = Sprites(comm.aeswObj, "0Weapon", "1Equip", "2Shop", "3Nature");
		// This is the "Close" that AESWCommBtnResponse answers by hiding the tabs and the top bar
		// and showing the menu.
		B.Button(comm.aeswObj, "Close");

		WeaponUI wu = B.Add<WeaponUI>("WeaponScreen", ui);
		GameObject w = wu.weaponObj = B.Go("WeaponPanel", wu.gameObject);
		GameObject list = B.Go("WeaponList", w);
		wu.wpParent = list.transform;
		wu.uiGrid = list.AddComponent<UIGrid>();
		wu.uiScrollView = list.AddComponent<UIScrollView>();
		// The row template; its clones are "Weapon0".. and click through BtnClick.
		GameObject row = B.Button(list, "WeaponRow");
		row.AddComponent<UISprite>();
		B.Sprite(row, "GunSprite");
		wu.weapon = row.transform;
		wu.damage = B.Label(w, "Damage");
		wu.wpName = B.Label(w, "WpName");
		wu.fRate = B.Label(w, "FRate");
		wu.reload = B.Label(w, "Reload");
		wu.clipCapacity = B.Label(w, "ClipCapacity");
		wu.clipSize = B.Label(w, "ClipSize");
		// WeaponUI shows or hides the unlock and upgrade parts by these labels' parents.
		GameObject unlock = B.Go("UnlockBox", w);
		wu.unlockYuan = B.Label(unlock, "UnlockYuan");
		GameObject gold = B.Go("GoldBox", unlock);
		wu.unlockPrice = B.Label(gold, "UnlockPrice");
		B.Button(gold, "UnLockGold");
		GameObject upg = B.Go("UpgradeBox", w);
		wu.upgradeTo = B.Label(upg, "UpgradeTo");
		wu.upgradePrice = B.Label(upg, "UpgradePrice");
		wu.maxedLv = B.Label(upg, "MaxedLv");
		B.Button(upg, "Upgrade");
		wu.equipBtn = B.Button(w, "Equip");
		wu.equip = B.Go("Equipped", w);
		wu.lvs = new GameObject[5];
		for (int i = 0; i < 5; i++) wu.lvs[i] = B.Go("Lv" + i, w);
		wu.selectedWp = B.Sprite(w, "SelectedWp", "ak47_gold");
		wu.wpTypeSprites = Sprites(w, "0All", "1HeavyWeapon", "2Pace", "3Scatter", "4Snipe", "5HandGun", "6MainGun", "7SubGun");
		B.Button(w, "ClipSprite");
		GameObject ef = EngineHost.Prefab("UpgradeEf");
		ef.AddComponent<DestroyEffect>().duration = 1f;
		wu.upgradeEf = ef.transform;
		wu.attackSlider = B.Slider(w, "AttackSlider");
		// The weapon screen starts hidden; AESWComm.ShowTab shows it for tab index 0.
		w.SetActive(false);

		EquipUI eq = B.Add<EquipUI>("EquipScreen", ui);
		eq.equipObj = B.Go("EquipPanel", eq.gameObject);
		// Equip buttons carry the bare key, such as "Armor0", and shop buttons add "Buy"; both
		// lists name their count labels key + "Count", so the shop's label, made later, is the one
		// Find returns while both screens are active.
		eq.counts = Props(eq.equipObj, "", false);

		ShopUI shop = B.Add<ShopUI>("ShopScreen", ui);
		shop.shopObj = B.Go("ShopPanel", shop.gameObject);
		// The shop list starts with Medical and Decoy, so its indexes run two ahead of the equip
		// list's: with two armors, shop.counts[2] and eq.counts[0] both belong to "Armor0".
		shop.counts = Props(shop.shopObj, "Buy", true);

		AttributeUI attr = B.Add<AttributeUI>("AttributeScreen", ui);
		attr.attributeObj = B.Go("AttributePanel", attr.gameObject);
		attr.level = B.Label(attr.attributeObj, "PlayerLevel");
		B.Button(attr.attributeObj, "Upgrade");

		UpgradeUI up = B.Add<UpgradeUI>("UpgradeDialog", ui);
		GameObject u = up.upgradeUI = B.Go("UpgradePanel", up.gameObject);
		up.ts = B.Tween(u);
		up.leftDefenseV = B.Label(u, "LeftLevel");
		up.rightDefenseV = B.Label(u, "RightLevel");
		up.defenseSlider = B.Slider(u, "LevelSlider");
		up.needCoins = B.Label(u, "NeedCoins");
		up.nd = B.Label(u, "NeedText");
		up.tjUpgradeTo = B.Label(u, "SuggestedLevel");
		up.upgradePS = new ParticleSystem[0];
		HoldButton(u);
		B.Button(u, "OK");

		RecommandEquiped re = B.Add<RecommandEquiped>("Recommand", ui);
		GameObject r = re.recommandObj = B.Go("RecommandPanel", re.gameObject);
		re.mainGunName = B.Label(r, "MainGunName");
		re.mainGunSprite = B.Sprite(r, "MainGunSprite");
		re.subGunName = B.Label(r, "SubGunName");
		re.subGunSprite = B.Sprite(r, "SubGunSprite");
		B.Button(r, "Close");

		MapUI map = B.Add<MapUI>("MapScreen", ui);
		map.mapObj = B.Go("MapPanel", map.gameObject);
		map.maps = Sprites(map.mapObj, "Map1", "Map2", "Map3");
		B.Button(map.mapObj, "Close");

		LevelUI lv = B.Add<LevelUI>("ZombieLevels", ui);
		lv.levelObj = B.Go("ZombieLevelPanel", lv.gameObject);
		lv.levels = new UISprite[10];
		// Ten buttons named Level1 to Level10, each given a UISprite, so lv.levels[i] is level i +
		// 1.
		for (int i = 0; i < 10; i++) lv.levels[i] = B.Button(lv.levelObj, "Level" + (i + 1)).AddComponent<UISprite>();
		B.Button(lv.levelObj, "Close");

		LevelInfoUI lvi = B.Add<LevelInfoUI>("ZombieLevelInfo", ui);
		lvi.levelInfoObj = B.Go("ZombieLevelInfoPanel", lvi.gameObject);
		lvi.task = B.Label(lvi.levelInfoObj, "ZombieTask");
		// Its "Play" shares a name with the menu's button; this one is made later and wins while
		// both are active.
		Buttons(lvi.levelInfoObj, null, "Play", "Close");

		UpgradeTjUI tj = B.Add<UpgradeTjUI>("OfferDialog", ui);
		GameObject t = tj.upgradeTjUI = B.Go("OfferPanel", tj.gameObject);
		tj.ts = B.Tween(t);
		// The offer dialog repeats the upgrade widgets under "Offer" names so they stay apart from
		// UpgradeDialog's, but its "UpgradeBtn" and "OK" keep the same names and, being created
		// later, win while both dialogs are active.
		GameObject o = tj.upgradeObj = B.Go("OfferUpgrade", t);
		tj.leftDefenseV = B.Label(o, "OfferLeftLevel");
		tj.rightDefenseV = B.Label(o, "OfferRightLevel");
		tj.defenseSlider = B.Slider(o, "OfferLevelSlider");
		tj.needCoins = B.Label(o, "OfferNeedCoins");
		tj.nd = B.Label(o, "OfferNeedText");
		tj.tjUpgradeTo = B.Label(o, "OfferSuggestedLevel");
		tj.upgradePS = new ParticleSystem[0];
		HoldButton(o);
		// UpgradeTjUI shows this part by the gun name's parent.
		tj.tjObj = B.Go("OfferWeapon", t);
		tj.gunName = B.Label(tj.tjObj, "OfferGunName");
		tj.gunSprite = B.Sprite(tj.tjObj, "OfferGunSprite", "ak47_gold");
		tj.price = B.Label(tj.tjObj, "OfferPrice");
		B.Button(tj.tjObj, "Unlock");
		B.Button(t, "OK");

		ModeUI mode = B.Add<ModeUI>("ModeScreen", ui);
		mode.modeObj = B.Go("ModePanel", mode.gameObject);
		// One BtnClick button for each member of GameMode, named after it.
		Buttons(mode.modeObj, null, Enum.GetNames(typeof(GameMode)));
		B.Button(mode.modeObj, "Close");

		ProgressUI pr = B.Add<ProgressUI>("Progress", ui);
		pr.progressObj = B.Go("ProgressPanel", pr.gameObject);
		pr.slider = B.Slider(pr.progressObj, "ProgressSlider");

		Exchange ex = B.Add<Exchange>("RedeemDialog", ui);
		ex.exchangeObj = B.Go("RedeemPanel", ex.gameObject);
		// The redeem code is a plain label; Commands.Type sets its text before "Exchange" is
		// clicked.
		ex.input = B.Label(ex.exchangeObj, "CodeInput");
		Buttons(ex.exchangeObj, null, "Exchange", "OK");

		GCountAndAiUI gc = B.Add<GCountAndAiUI>("EnemySetting", ui);
		gc.settingGCAIUI = B.Go("EnemySettingPanel", gc.gameObject);
		gc.eCount = B.Label(gc.settingGCAIUI, "ECount");
		gc.eAiSlider = B.Slider(gc.settingGCAIUI, "EAiSlider");
		gc.ts = B.Tween(gc.settingGCAIUI);

		// The top bar's shop and gift screens and the dialogs nothing opens; they cover the screens above.
		ShopCoinsUI sc = B.Add<ShopCoinsUI>("CoinShop", ui);
		sc.shopCoinsObj = B.Go("CoinShopPanel", sc.gameObject);
		B.Button(sc.shopCoinsObj, "Close");
		GiftUI gift = B.Add<GiftUI>("Gift", ui);
		gift.giftObj = B.Go("GiftPanel", gift.gameObject);
		B.Button(gift.giftObj, "Close");
		NewPlayerGift(ui);
		KeFu kf = B.Add<KeFu>("Service", ui);
		kf.keFuObj = B.Go("ServicePanel", kf.gameObject);
		B.Button(kf.keFuObj, "Close");
		SettingUI st = B.Add<SettingUI>("Setting", ui);
		st.settingObj = B.Go("SettingPanel", st.gameObject);
		B.Button(st.settingObj, "Close");
		PlayRateFps1 rate = B.Add<PlayRateFps1>("PlayRate", ui);
		rate.rateObj = B.Go("PlayRatePanel", rate.gameObject);
		B.Button(rate.rateObj, "Close");

		ShowMessage msg = B.Add<ShowMessage>("Message", ui);
		msg.msgLabel = B.Label(msg.gameObject, "MsgLabel");
	}

	// The new player's gift, which the map scene's PlayUI opens too.
	public static NewPGiftUI NewPlayerGift(GameObject ui) {
		NewPGiftUI ng = B.Add<NewPGiftUI>("NewPlayerGift", ui);
		ng.newpGiftObj = B.Go("NewPlayerGiftPanel", ng.gameObject);
		B.Button(ng.newpGiftObj, "Close");
		return ng;
	}

	// BtnClick buttons, or buttons calling receiver.OnClick when one is given.
	static void Buttons(GameObject parent, MonoBehaviour receiver, params string[] names) {
		foreach (string n in names) {
			if (receiver == null) B.Button(parent, n);
			else B.Button(parent, n, receiver);
		}
	}

	static UISprite[] Sprites(GameObject parent, params string[] names) {
		UISprite[] s = new UISprite[names.Length];
		// The result follows names, so s[i] is the sprite of names[i]; each entry is a BtnClick
		// button with an added UISprite.
		for (int i = 0; i < names.Length; i++) s[i] = B.Button(parent, names[i]).AddComponent<UISprite>();
		return s;
	}

	// The upgrade held down: press and release it.
	static void HoldButton(GameObject parent) {
		// B.Button already adds BtnClick for clicks; UpgradeBtnClick on the same object receives
		// the OnPress that Commands.Press and Release send.
		B.Button(parent, "UpgradeBtn").AddComponent<UpgradeBtnClick>();
	}

	// A button per prop (prefix + key, e.g. "BuyArmor0") with its count label (key + "Count").
	static UILabel[] Props(GameObject parent, string prefix, bool shop) {
		// The list counts are read at build time, so props added to the manager later get no
		// button here.
		PropManager pm = GameR.propManager;
		System.Collections.Generic.List<string> keys = new System.Collections.Generic.List<string>();
		if (shop) keys.AddRange(new[] { "Medical", "Decoy" });
		for (int i = 0; i < pm.armors.Count; i++) keys.Add("Armor" + i);
		for (int i = 0; i < pm.gloves.Count; i++) keys.Add("Gloves" + i);
		for (int i = 0; i < pm.grenades.Count; i++) keys.Add("Grenades" + i);
		// labels[i] belongs to keys[i], and each label sits under its button, so hiding a button
		// also hides its count.
		UILabel[] labels = new UILabel[keys.Count];
		for (int i = 0; i < keys.Count; i++) labels[i] = B.Label(B.Button(parent, prefix + keys[i]), keys[i] + "Count");
		return labels;
	}
}
