/*
 * Drives the menu's weapon screen with clicks and checks labels, messages and coins, then calls
 * the weapon manager directly for saved progress and equip slots. Gun reads a WeaponR by index.
 * Values set with false as the second argument survive Restart. Values set with true do not
 * replace a saved value.
 */
using UnityEngine;
using Xunit;

// The weapon screen, the weapon data with its saved progress, and the equip rules.
public class WeaponTests : MenuTest {
	static WeaponR Gun(int i) { return GameR.weaponManager.GetWeapon(i); }

	[Fact]
	public void WeaponScreenListsUnlocksEquipsUpgradesAndBuysClips() {
		Do("wait 5", "click Weapon", "click 5HandGun");
		// The chosen tab turns green, and only Weapon1 is listed under it.
		Assert.Equal(Color.green, Find("5HandGun").GetComponent<UISprite>().color);
		Assert.True(Shown("Weapon1"));
		Assert.False(Shown("Weapon2"));
		Do("click Weapon1");
		Assert.Equal("P228", Label("WpName"));
		Assert.Equal("700", Label("UnlockPrice"));
		Do("click UnLockGold");
		Assert.True(Gun(10).active);
		// 4300 left after a 700 unlock means there were 5000 coins before it.
		Assert.Equal("4300", Label("Coins"));
		Do("click Equip");
		Assert.Equal(10, Player.curSelectedSubGun);
		Assert.True(Shown("Equipped"));
		// A level costs a fifth of the price and adds a fifth of the base power.
		Do("click Upgrade");
		Assert.Equal(1, Gun(10).LV);
		// 26.4 is a base of 22 plus a fifth; the level cost 140, a fifth of 700.
		Assert.Equal("26.4", Label("Damage"));
		Assert.Equal("Upgrade to LV2", Label("UpgradeTo"));
		Do("click ClipSprite");
		Assert.Equal("8", Label("ClipSize"));
		// Coins fall by the 140 upgrade and by 5 * 50 for the clip.
		Assert.Equal(4300 - 140 - 5 * 50, Player.coins);
	}

	[Fact]
	public void WeaponScreenRefusesWithTheReasonButTakesTheLastCoin() {
		Gun(0).setLV(5, false);
		Do("wait 5", "click Weapon", "click Upgrade");
		Assert.Equal(GameStringR.maxedLevel, Msg());
		Assert.True(Shown("MaxedLv"));
		// Weapon1 is still locked, so clips are refused and it keeps 3.
		Do("click Weapon1", "click ClipSprite");
		Assert.Equal(GameStringR.cantBuyBullet, Msg());
		Assert.Equal(3, Gun(1).clips);
		// One coin short of 1500 fails and keeps the coins; exactly 1500 unlocks the weapon and
		// leaves 0.
		Player.setCoins(1499);
		Do("click UnLockGold");
		Assert.Equal(GameStringR.noCoins, Msg());
		Assert.False(Gun(1).active);
		Assert.Equal(1499, Player.coins);
		Player.setCoins(1500);
		Do("click UnLockGold");
		Assert.True(Gun(1).active);
		Assert.Equal(0, Player.coins);
	}

	[Fact]
	public void WeaponsLoadFromTheListAndKeepSavedProgressOverARestart() {
		Assert.Equal("ak47_gold", Gun(0).spriteName);
		Assert.Equal("Knife", Gun(55).name);
		Assert.False(Gun(1).active);
		Gun(1).setActive(true, false);
		Gun(1).setLV(2, false);
		Gun(1).setClips(9, false);
		Gun(4).setActive(false, false);
		GameR.weaponManager.EquipeGun(1);
		Restart();
		Assert.True(Gun(1).active);
		Assert.Equal(2, Gun(1).LV);
		Assert.Equal(9, Gun(1).clips);
		// Weapons 0 and 4 are unlocked on every start.
		Assert.True(Gun(4).active);
		// The main-slot choice from EquipeGun(1) survives the restart.
		Assert.Equal(1, Player.curSelectedMainGun);
	}

	[Fact]
	public void InitialValuesNeverOverwriteSavedOnesAndThePriceIsKeptOffset() {
		WeaponR m4 = Gun(1);
		m4.setLV(3, true);
		// The second initial value of 1 leaves the saved 3 in place.
		m4.setLV(1, true);
		// The list's clips were saved at load.
		m4.setClips(7, true);
		Restart();
		m4 = Gun(1);
		Assert.Equal(3, m4.LV);
		Assert.Equal(3, m4.clips);
		// priceTmp holds the price minus 6789, here -5289, while price gives back 1500.
		Assert.Equal(1500 - 6789, m4.priceTmp);
		Assert.Equal(1500, m4.price);
		// An upgrade costs a fifth of 1500, which is 300; power at LV3 is 32 plus three fifths of
		// 32, which is 51.2.
		Assert.Equal(300, m4.UpgradeToLvNeedCoins());
		Assert.Equal(32 + 3 / 5f * 32, m4.attackPower, 3);
	}

	[Fact]
	public void GunsGoToTheirSlotAndTheGunInHandFallsBackToTheMainGun() {
		WeaponManagerR wm = GameR.weaponManager;
		wm.EquipeGun(7);
		// Gun 7 fills the main slot and gun 6 the sub slot; each becomes the gun in hand.
		Assert.Equal(new[] { 7, 4, 7 }, new[] { Player.curSelectedMainGun, Player.curSelectedSubGun, Player.curSelectedGun });
		wm.EquipeGun(6);
		Assert.Equal(new[] { 7, 6, 6 }, new[] { Player.curSelectedMainGun, Player.curSelectedSubGun, Player.curSelectedGun });
		wm.EquipeCurSelectedGun();
		Assert.Equal(6, Player.curSelectedGun);
		Player.setCurSelectedGun(2);
		// Gun 2 is in neither slot, so the gun in hand falls back to main gun 7.
		wm.EquipeCurSelectedGun();
		Assert.Equal(7, Player.curSelectedGun);
	}

	[Fact]
	public void SniperAndKnifeModesPutTheirWeaponInTheSubSlotUnlessOneIsThere() {
		string[] knife = { "click SwitchMode", "click KnifeMode" }, sniper = { "click SwitchMode", "click SniperMode" };
		Do("wait 5", "click Weapon");
		Do(knife);
		// With no knife unlocked the sub slot gets weapon 4; once 45 is unlocked it takes 45, and
		// unlocking 55 later keeps 45.
		Assert.Equal(4, Player.curSelectedSubGun);
		Gun(45).setActive(true, false);
		Do(knife);
		Assert.Equal(45, Player.curSelectedSubGun);
		Gun(55).setActive(true, false);
		Do(knife);
		Assert.Equal(45, Player.curSelectedSubGun);
		// The first unlocked of the sniper list, weapon 0.
		Do(sniper);
		Assert.Equal(0, Player.curSelectedSubGun);
		Player.setCurSelectedSubGun(3);
		Do(sniper);
		Assert.Equal(3, Player.curSelectedSubGun);
	}
}
