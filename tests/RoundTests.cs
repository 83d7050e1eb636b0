/*
 * Provides the round helpers shared by the role and round tests, and checks what a round does from
 * start to end. Round seeds Unity's random generator, sets mode, map and level, loads map1 and
 * lets 0.1 seconds pass. The other helpers find components, poll in game time, fire two headshots
 * per kill and test for a finished round. The tests cover the menu start, the gun each mode holds,
 * armor and gloves, the countdown, win rewards, and music and sounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// A round begun as the map scene's GamePlayR begins it, with the roles' random picks seeded.
public abstract class RoundTest : GameTest {
	protected static void Round(GameMode mode, int level = 1) {
		// Seeding with the level makes the roles' random picks repeat, so tests can name which
		// gangster is the sniper.
		UnityEngine.Random.InitState(level);
		GameR.modeManager.setCurMode(mode);
		GameR.mapManager.setCurMapIndex(1);
		LevelModeManager.curSelectLevel = ZombieQModeManager.curSelectLevel = level;
		EngineHost.LoadScene("map1");
		Do("wait 0.1");
	}

	protected static T Get<T>(string name) where T : Component {
		return Find(name).GetComponent<T>();
	}

	protected static T[] All<T>() where T : Component {
		return UnityEngine.Object.FindObjectsOfType<T>();
	}

	// Game time passes until the condition holds, at most max seconds.
	protected static bool Until(Func<bool> c, float max = 30) {
		// Polls in 0.1-second steps, so max 2 allows up to 20 waits; the final check makes the
		// result reflect the state after the last wait.
		for (float t = 0; t < max && !c(); t += 0.1f) Do("wait 0.1");
		return c();
	}

	protected static void Kill(params string[] names) {
		// One headshot leaves a gangster at 40 blood, so each name gets two.
		foreach (string n in names) Do("shoot " + n + " head", "shoot " + n + " head");
	}

	protected static bool Over(bool win) {
		// OverPanel counts through Unity's object-to-bool conversion, so the round must be over,
		// with the expected outcome, in the game-over state and with the panel shown.
		return GameR.gameManager.bGameOver && GameR.gameManager.bWin == win && GameR.gameState == GameState.QGAMEOVER && Find("OverPanel");
	}
}

public class RoundTests : RoundTest {
	[Fact]
	public void MenuPlayStartsRoundAtPlayerPosWithRolesAndMainGun() {
		// Blood 30 and reach 0 are set first so the asserts show the round resetting them.
		Player.setBlood(30);
		ArmR.lSize = 0;
		UnityEngine.Random.InitState(1);
		// Five seconds let loading give way to the menu.
		Do("wait 5", "click Play", "click Level1");
		Assert.True(Until(() => Application.loadedLevelName == "map1"));
		Do("wait 0.1");
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.True(new Vector3(-18, 0, -10) == Find("Player").transform.position);
		Assert.Equal(90, Find("FPSCamera").transform.eulerAngles.y, 1);
		Assert.Equal(4, GangsterQModeManager.gangstersCount);
		// With seed 1, only Gangster2 is a sniper.
		for (int k = 0; k < 4; k++) Assert.Equal(k == 2, Get<GangsterQ>("Gangster" + k) is GangsterSniperQ);
		Assert.Equal(0, Player.curSelectedGun);
		// The weapons component counts one above curSelectedGun.
		Assert.Equal(1, Get<PlayerWeapons>("Weapons").currentWeapon);
		Assert.InRange(Player.blood, 90, 100);
		Assert.Equal(20, ArmR.lSize);
		Assert.Null(Find("MsgLabel"));
	}

	// Knife and sniper rounds hold the sub gun; a zombie round says how many to kill.
	[Theory]
	[InlineData(GameMode.KnifeMode, 4, null)]
	[InlineData(GameMode.SniperMode, 4, null)]
	[InlineData(GameMode.ZombieMode, 0, "Kill 6 zombies!")]
	public void RoundHoldsGunOfModeAndShowsZombieTask(GameMode mode, int gun, string msg) {
		Round(mode);
		Assert.Equal(gun, Player.curSelectedGun);
		Assert.Equal(gun + 1, Get<PlayerWeapons>("Weapons").currentWeapon);
		Assert.Equal(msg, Find("MsgLabel") ? Label("MsgLabel") : null);
	}

	[Fact]
	public void OwnedArmorAddsBloodAndGlovesGiveReach() {
		GameR.propManager.setCurSelectedArmor(1);
		GameR.propManager.getCurSelectedArmor().setCount(1, false);
		GameR.propManager.setCurSelectedGloves(2);
		GameR.propManager.getCurSelectedGloves().setCount(1, false);
		Round(GameMode.CompetitiveMode);
		Assert.Equal(150, Player.blood);
		// Owned armor 1 raises blood to 150; gloves 2 raise reach from 20 to 60.
		Assert.Equal(60, ArmR.lSize);
	}

	// The countdown runs only in the timed modes and loses the round at 0.
	[Theory]
	[InlineData(GameMode.LevelMode, true)]
	[InlineData(GameMode.BreakBomb, true)]
	[InlineData(GameMode.HostageRescue, true)]
	[InlineData(GameMode.CompetitiveMode, false)]
	public void CountdownAtZeroLosesTimedRound(GameMode mode, bool timed) {
		Round(mode);
		UILabel left = PlayUI.playUIScript.leftTime;
		Assert.Equal(timed ? "05:00" : "", left.text);
		// One-second limits let the 1.1-second wait run the clock out.
		BreakBombModeManager.timeLimit = HostageRescueModeManager.timeLimit = 1;
		Do("wait 1.1");
		Assert.Equal(timed, Over(false));
		Assert.Equal(timed ? "00:00" : "", left.text);
	}

	// Killing every enemy wins; the kills' rewards are saved, a zombie win opens the next level.
	[Theory]
	[InlineData(GameMode.CompetitiveMode, "Gangster", 4, 1)]
	[InlineData(GameMode.ZombieMode, "Zombie", 6, 2)]
	public void KillingAllWinsAndSavesRewards(GameMode mode, string enemy, int n, int zombieLevel) {
		Round(mode);
		for (int k = 0; k < n; k++) Kill(enemy + k);
		Assert.True(Over(true));
		Assert.Equal(GameStringR.win, Label("Result"));
		Assert.Equal("+" + n * NumericalZombieModeManager.rewardCoins(2) + GameStringR.coins, Label("Reward"));
		GameR.Init();
		Assert.Equal(PlayerR.StartCoins + n * 20, Player.coins);
		// A zombie win raises the zombie level to 2; a gangster win leaves it at 1.
		Assert.Equal(zombieLevel, GameR.modeManager.zombieModeLevel);
	}

	static GangsterQ[] Riflemen() {
		return All<GangsterQ>().Where(g => !(g is GangsterSniperQ)).ToArray();
	}

	static bool AllFired() {
		// True once every rifleman's muzzle particles play, showing that all have fired.
		return Riflemen().All(g => g.fireEffectParticleSystem.isPlaying);
	}

	// Ambient clips during play, the menu clip outside it, silence with sound off.
	[Fact]
	public void MusicByStateAndGunSoundsOnShots() {
		Round(GameMode.CompetitiveMode);
		// The music is the last AudioSource on GamePlay.
		AudioSource music = Find("GamePlay").GetComponents<AudioSource>().Last();
		Assert.StartsWith("surroundings", music.clip.name);
		Assert.True(music.isPlaying);
		HashSet<GangsterQ> heard = new HashSet<GangsterQ>();
		Assert.True(Until(() => {
			foreach (GangsterQ g in All<GangsterQ>()) {
				AudioSource a = g.GetComponent<AudioSource>();
				// A gangster counts once its own clip plays: awp for snipers, ak47 or m4 for
				// riflemen by gun type; the set ignores repeats, so all four must be heard.
				if (a.isPlaying && a.clip.name.StartsWith(g is GangsterSniperQ ? "awpShoot" : g.gtType == GType.GTAK47 ? "ak47Shoot" : "m4shoot")) heard.Add(g);
			}
			return heard.Count == 4;
		}));
		Riflemen()[0].SendMessage("KnifeShoot");
		Assert.Equal("knifeShoot0", Riflemen()[0].GetComponent<AudioSource>().clip.name);
		GameR.SetSound(false);
		Do("wait 0.1");
		Assert.False(music.isPlaying);
		// While paused, turning sound back on plays the menu clip instead of the ambient one.
		GameR.SetGameState(GameState.PAUSE);
		GameR.SetSound(true);
		Do("wait 0.1");
		Assert.Equal("menu", music.clip.name);
		Assert.True(music.isPlaying);
		GameR.SetSound(false);
		Do("wait 0.1");
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void SoundOffPlaysNothing() {
		GameR.SetSound(false);
		Round(GameMode.CompetitiveMode);
		// Waiting for the riflemen to fire proves shots happened while no source plays.
		Assert.True(Until(AllFired));
		Assert.DoesNotContain(All<AudioSource>(), a => a.isPlaying);
	}
}
