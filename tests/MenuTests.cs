/*
 * Drives the menu scene through typed commands after the base class has reset the engine host, the
 * saved values and the game state, then checks the state, the panels found, the labels and the
 * saved values each step leaves. MenuTest adds small readers for panels, the message label and
 * sliders, plus a restart that reloads saved values from file and reinitialises GameR. Every test
 * that types commands begins with "wait 5". Some set the mode, map, level, weapons or coins before
 * that. Two change engine timing or the redeem server and put it back in a finally block.
 */
using UnityEngine;
using Xunit;

// The menu scene's jobs through typed commands, then the rules they rest on.
public abstract class MenuTest : GameTest {
	/// <summary>
	/// True only when Commands.Find gives a non-null object, so tests use false to mean the panel
	/// is not on screen.
	/// </summary>
	protected static bool Shown(string name) { return Find(name) != null; }
	/// <summary>
	/// Null when no message label is found, so a test can assert that no message appeared at all.
	/// </summary>
	protected static string Msg() { return Shown("MsgLabel") ? Label("MsgLabel") : null; }
	protected static float Slider(string name) { return Find(name).GetComponent<UISlider>().value; }
	// A restart: saved values read back from the file.
	protected static void Restart() { PreviewLabs.PlayerPrefs.Load(); GameR.Init(); }
}

public class MenuTests : MenuTest {
	/// <summary>
	/// Whether the menu's sound source is playing, used to see if a click's sound follows the
	/// current sound setting.
	/// </summary>
	static bool Sounding() { return Find("GameSoundRes").GetComponent<AudioSource>().isPlaying; }

	[Fact]
	public void ButtonsGoToTheScreenOfTheStateWithAClick() {
		Do("wait 5", "click Weapon", "wait 1");
		// Sound is turned off before the Equip click and on before the Shop click, so the two
		// checks show that each click obeys the setting at that moment.
		GameR.SetSound(false);
		Do("click 1Equip");
		Assert.Equal(GameState.EQUIP, GameR.gameState);
		Assert.False(Sounding());
		GameR.SetSound(true);
		Do("click 2Shop");
		Assert.True(Sounding());
		Assert.True(Shown("ShopPanel"));
		Assert.False(Shown("EquipPanel"));
		// "Close" is the mode screen's in MODE, the tab bar's in SHOP2.
		Do("click SwitchMode", "click Close");
		Assert.Equal(GameState.WEAPON, GameR.gameState);
		// From SHOP2, Close goes back to NONE with the menu panel shown and the top bar hidden,
		// not to WEAPON as from MODE.
		Do("click 2Shop", "click Close");
		Assert.Equal(GameState.NONE, GameR.gameState);
		Assert.True(Shown("MenuPanel"));
		Assert.False(Shown("TopBarPanel"));
	}

	[Fact]
	public void TopBarShowsCoinsAndModeAndOpensItsScreens() {
		// The saved mode, read after the scene stands.
		GameR.modeManager.setCurMode(GameMode.ZombieMode);
		Do("wait 5", "click Weapon");
		// 5000 is the starting balance left by the wipe of saved values.
		Assert.Equal("5000", Label("Coins"));
		Assert.Equal("ZombieMode", Label("Mode"));
		Assert.Equal("zombie 1", Find("ModeSprite").GetComponent<UISprite>().spriteName);
		Do("click SwitchMode");
		Assert.Equal(GameState.MODE, GameR.gameState);
		Assert.False(Shown("WeaponPanel"));
		Do("click EliteMode");
		Assert.Equal(GameMode.EliteMode, GameR.modeManager.curMode);
		Assert.Equal("elite", Find("ModeSprite").GetComponent<UISprite>().spriteName);
		Assert.Equal("EliteMode", Label("Mode"));
		Assert.True(Shown("WeaponPanel"));
		// Each pair is a top-bar button and the state it must open. Close after each must bring
		// back WEAPON before the next pair is tried.
		foreach (var p in new[] { ("CoinsBtn", GameState.SHOPCOINS), ("LiBao", GameState.GIFT), ("NewPLiBao", GameState.NEWPGIFT) }) {
			Do("click " + p.Item1);
			Assert.Equal(p.Item2, GameR.gameState);
			Do("click Close");
			Assert.Equal(GameState.WEAPON, GameR.gameState);
		}
	}

	[Theory]
	[InlineData(GameMode.CompetitiveMode, "map2", "click Map2", "click BeginButtom", "click OK")]
	[InlineData(GameMode.ZombieMode, "map1", "click BeginButtom", "click BeginButtom", "click Play", "click OK")]
	public void BeginFlowLoadsTheMap(GameMode mode, string scene, params string[] rest) {
		GameR.modeManager.setCurMode(mode);
		Do("wait 5", "click Weapon", "click BeginButtom");
		// The first begin shows the default loadout: AK47 as the main gun and Desert Eagle as the
		// sidearm.
		Assert.Equal("AK47", Label("MainGunName"));
		Assert.Equal("Desert Eagle", Label("SubGunName"));
		Do("click BeginButtom");
		Assert.Equal(GameState.MAP, GameR.gameState);
		// rest holds each mode's own steps from the map screen to the load. In competitive mode
		// these are a map choice and begin. In zombie mode they are two more begins and Play. Both
		// end with OK.
		Do(rest);
		// The second of waiting lets the scene load finish before its name is read.
		Do("wait 1");
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void HoldingUpgradeRaisesTheLevelAndOkKeepsTheProgress() {
		Do("wait 5", "click Weapon", "click 3Nature", "click Upgrade");
		Assert.Equal(GameState.UPGRADEDEFENSE, GameR.gameState);
		Assert.Equal("Upgrade to LV2 for 1000 gold", Label("NeedText"));
		// Five frames held: five steps of 1000/50.
		Do("press UpgradeBtn", "release UpgradeBtn");
		// Five steps of 20 coins: 5000 - 100 = 4900.
		Assert.Equal("4900", Label("Coins"));
		Do("click OK");
		Assert.Equal(GameState.Attribute, GameR.gameState);
		// Restart reads back from file, so the coins and the slider afterwards show what OK saved.
		Restart();
		Assert.Equal(4900, Player.coins);
		Do("click Upgrade");
		// 0.3 is five times the 0.06 that a single step gives in the next test.
		Assert.Equal(0.3f, Slider("LevelSlider"), 3);
		// A further 0.2 s held carries the progress from 0.3 past a full bar, so the level becomes
		// 2 and the message says so.
		Do("press UpgradeBtn", "wait 0.2", "release UpgradeBtn");
		Assert.Equal(2, Player.level);
		Assert.Equal("Upgraded to LV2!", Msg());
	}

	[Fact]
	public void UpgradeStepThatWouldLeaveNoCoinsIsRefused() {
		// One step costs 20: the second would leave 0.
		Player.setCoins(40);
		Do("wait 5", "click Weapon", "click 3Nature", "click Upgrade", "press UpgradeBtn", "release UpgradeBtn");
		// The refused second step takes no coins and adds no progress: 20 coins left and one
		// step's 0.06 on the slider.
		Assert.Equal(20, Player.coins);
		Assert.Equal(0.06f, Slider("LevelSlider"), 3);
		Assert.Equal(GameStringR.noCoins, Msg());
	}

	[Fact]
	public void OfferUpgradesAndUnlocksTheRecommendedWeapon() {
		GameR.modeManager.setCurMode(GameMode.ZombieMode);
		GameR.modeManager.setZombieModeLevel(3);
		// In zombie mode at level 3, four begins and Play end on the offer screen with its upgrade
		// part shown.
		Do("wait 5", "click Weapon", "click BeginButtom", "click BeginButtom", "click BeginButtom", "click BeginButtom", "click Play");
		Assert.Equal(GameState.UPGRADETJ, GameR.gameState);
		Assert.True(Shown("OfferUpgrade"));
		Assert.Equal("M4A1", Label("OfferGunName"));
		Assert.Equal("1500 gold", Label("OfferPrice"));
		Do("click Unlock");
		Assert.True(GameR.weaponManager.GetWeapon(1).active);
		Assert.Equal(1, Player.curSelectedMainGun);
		Assert.Equal("M4A1 unlocked and equipped!", Msg());
		// After an unlock the offer moves on to the next gun, M249.
		Assert.Equal("M249", Label("OfferGunName"));
		Do("press UpgradeBtn", "release UpgradeBtn");
		// Unlocking cost 1500 and five upgrade steps 100, so 5000 - 1500 - 100 = 3400.
		Assert.Equal(3400, Player.coins);
		Do("click OK");
		// OK keeps the partial upgrade of five steps, 0.3, in levelUpgrade before the map loads.
		Assert.Equal(0.3f, Player.levelUpgrade, 3);
		Do("wait 1");
		Assert.Equal("map1", Application.loadedLevelName);
	}

	[Fact]
	public void OfferOutsideZombieModeHasNoUpgradeAndClosesWhenNoWeaponIsLeft() {
		// With weapons 1 to 18 active, G36 is the only gun offered. Outside zombie mode three
		// begins reach the offer, which has no upgrade part, and unlocking the last gun loads the
		// map.
		for (int i = 1; i < 19; i++) GameR.weaponManager.GetWeapon(i).setActive(true, false);
		Do("wait 5", "click Weapon", "click BeginButtom", "click BeginButtom", "click BeginButtom");
		Assert.Equal(GameState.UPGRADETJ, GameR.gameState);
		Assert.False(Shown("OfferUpgrade"));
		Assert.Equal("G36", Label("OfferGunName"));
		Do("click Unlock", "wait 1");
		Assert.Equal("map1", Application.loadedLevelName);
	}

	[Fact]
	public void OfferInZombieModeWithNothingToOfferLoadsTheMapAtOnce() {
		// With weapons 1 to 19 active, zombie mode shows no offer and Play loads map1 directly.
		for (int i = 1; i < 20; i++) GameR.weaponManager.GetWeapon(i).setActive(true, false);
		GameR.modeManager.setCurMode(GameMode.ZombieMode);
		Do("wait 5", "click Weapon", "click BeginButtom", "click BeginButtom", "click BeginButtom", "click BeginButtom", "click Play", "wait 1");
		Assert.Equal("map1", Application.loadedLevelName);
	}

	[Fact]
	public void RedeemCodeShowsItsGoodOnce() {
		Do("wait 5", "click Redeem", "type CodeInput WELCOME", "click Exchange");
		// The message names the good redeemed, and the panel closes back to NONE.
		Assert.Equal("coins1000", Msg());
		Assert.Equal(PlayerR.StartCoins + 1000, Player.coins);
		Assert.False(Shown("RedeemPanel"));
		Assert.Equal(GameState.NONE, GameR.gameState);
		// A second use of the same code is refused as invalid. The coins are unchanged and the
		// panel stays open until OK.
		Do("click Redeem", "type CodeInput WELCOME", "click Exchange");
		Assert.Equal(GameStringR.invalidCode, Msg());
		Assert.Equal(PlayerR.StartCoins + 1000, Player.coins);
		Assert.True(Shown("RedeemPanel"));
		Do("click OK");
		Assert.False(Shown("RedeemPanel"));
		Assert.Equal(GameState.NONE, GameR.gameState);
	}

	// As the ad service sends its reward, before anything else has read GameR.purchase.
	[Fact]
	public void AdRewardReachesThePurchaseObjectFromTheStart() {
		GameObject.Find("Purchase").SendMessage("PayItemByAds", "300");
		// Restart reloads from file, so the 300 coins must have been saved, not only held in
		// memory.
		Restart();
		Assert.Equal(PlayerR.StartCoins + 300, Player.coins);
	}

	[Fact]
	public void RedeemWithTheServerStoppedShowsNothingAndStaysOpen() {
		// The server is started again in finally from the Server text resource, so later tests
		// find it even if a command throws.
		Commands.server.Stop();
		try {
			Do("wait 5", "click Redeem", "type CodeInput GIFT100", "click Exchange", "wait 0.5");
		} finally {
			Commands.server.Start((Resources.Load("Server") as TextAsset).text.Trim());
		}
		// With no answer from the server, no message appears, and the state stays EXCHANGE with
		// the panel open.
		Assert.Null(Msg());
		Assert.True(Shown("RedeemPanel"));
		Assert.Equal(GameState.EXCHANGE, GameR.gameState);
	}

	[Fact]
	public void ExitDialogReachesTheActivityClosesAndQuits() {
		Do("wait 5", "key Escape");
		Assert.Equal(GameState.EXIT, GameR.gameState);
		Do("click Game1", "click Game2");
		// The stub activity records each call in order, so the two game buttons must give exactly
		// these two OpenDownload calls.
		Assert.Equal(new[] { "OpenDownload(" + AdsIds.game1 + ")", "OpenDownload(" + AdsIds.game2 + ")" }, AndroidJavaObject.calls);
		// The panel fades, so it is only gone and the state NONE after the 0.3 s wait.
		Do("click Close", "wait 0.3");
		Assert.Equal(GameState.NONE, GameR.gameState);
		Assert.False(Shown("ExitPanel"));
		Assert.False(Application.quitRequested);
		// The first Exit opens the dialog again, as in the next test, and the second asks to quit.
		Do("click Exit", "click Exit");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void ExitDialogFadingOutIgnoresClicks() {
		// Right after Close the panel is still found, and an Exit click during the fade requests
		// no quit.
		Do("wait 5", "click Exit", "click Close");
		Assert.True(Shown("ExitPanel"));
		Do("click Exit");
		Assert.False(Application.quitRequested);
	}

	[Fact]
	public void LevelInfoLoadsItsMapAsTheProgressBarFollows() {
		GameR.modeManager.setCurMode(GameMode.BreakBomb);
		// BreakBomb with map index 3 makes Level2 load map3.
		GameR.mapManager.setCurMapIndex(3);
		Do("wait 5", "click Play");
		// Two frames a click, so the load is seen on its way.
		EngineHost.step = 0.05f;
		try {
			Do("click Level2");
			Assert.Equal("Defuse Bombs:" + NumericalBreakBombModeManager.getNeedBreakBombCount(2), Label("Task"));
			Assert.Equal(GameState.PROGRESS, GameR.gameState);
			// Midway the load reports between 0.1 and 0.8, and the slider matches it exactly. 0.05
			// s later the slider is full while menu is still the loaded level, and map3 is in
			// after half a second more.
			Assert.InRange(GameR.async.progress, 0.1f, 0.8f);
			Assert.Equal(GameR.async.progress, Slider("LoadSlider"));
			Do("wait 0.05");
			Assert.Equal(1f, Slider("LoadSlider"));
			Assert.Equal("menu", Application.loadedLevelName);
			Do("wait 0.5");
		} finally {
			// The step is set back to 0.02 in finally so later tests keep that frame length even
			// after a failure.
			EngineHost.step = 0.02f;
		}
		Assert.Equal("map3", Application.loadedLevelName);
	}
}
