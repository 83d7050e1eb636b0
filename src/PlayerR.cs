/*
 * Holds the player's coins, blood, level, level progress and three gun choices, each mirrored
 * under its own key in the PreviewLabs prefs. The constructor reads every key, and each setter
 * assigns the field and then saves it through Save, which sets and flushes at once, so the file
 * follows every change. Assigning a field directly changes memory only. shoothited and
 * playerController are never saved.
 */
using UnityEngine;

public class PlayerR {
	public const string Coins = "P.coins";
	public const string Blood = "P.blood";
	public const string Level = "P.level";
	public const string LevelUpgrade = "P.levelUpgrade";
	public const string CurSelectedGun = "P.gun";
	public const string CurSelectedMainGun = "P.mainGun";
	public const string CurSelectedSubGun = "P.subGun";
	/// <summary>
	/// Coins given when no coins value is saved yet, as on a first run.
	/// </summary>
	public const int StartCoins = 5000;

	public int coins;
	public float blood;
	public int level;
	// Progress toward the next level, 0..1, as the upgrade slider shows it.
	public float levelUpgrade;
	// Weapons 0 and 4 are always unlocked, so they are the first main and sub gun.
	public int curSelectedGun, curSelectedMainGun, curSelectedSubGun;
	public int shoothited;
	public Transform playerController;

	public PlayerR(){
		// Each default applies only when its key is missing: 5000 coins, 100 blood, level 1, no
		// progress, gun 0, main gun 0 and sub gun 4.
		coins = PreviewLabs.PlayerPrefs.GetInt(Coins, StartCoins);
		blood = PreviewLabs.PlayerPrefs.GetFloat(Blood, 100);
		level = PreviewLabs.PlayerPrefs.GetInt(Level, 1);
		levelUpgrade = PreviewLabs.PlayerPrefs.GetFloat(LevelUpgrade, 0);
		curSelectedGun = PreviewLabs.PlayerPrefs.GetInt(CurSelectedGun, 0);
		curSelectedMainGun = PreviewLabs.PlayerPrefs.GetInt(CurSelectedMainGun, 0);
		curSelectedSubGun = PreviewLabs.PlayerPrefs.GetInt(CurSelectedSubGun, 4);
	}
	void Save(string key, int v){
		PreviewLabs.PlayerPrefs.SetInt(key, v);
		PreviewLabs.PlayerPrefs.Flush();
	}
	void Save(string key, float v){
		PreviewLabs.PlayerPrefs.SetFloat(key, v);
		PreviewLabs.PlayerPrefs.Flush();
	}
	public void setCoins(int coins){
		this.coins = coins;
		Save(Coins, coins);
	}
	public void setBlood(float blood){
		this.blood = blood;
		Save(Blood, blood);
	}
	public void setLevel(int level){
		this.level = level;
		Save(Level, level);
	}
	public void setLevelUpgrade(float levelUpgrade){
		this.levelUpgrade = levelUpgrade;
		Save(LevelUpgrade, levelUpgrade);
	}
	public void setCurSelectedGun(int gun){
		curSelectedGun = gun;
		Save(CurSelectedGun, gun);
	}
	public void setCurSelectedMainGun(int gun){
		curSelectedMainGun = gun;
		Save(CurSelectedMainGun, gun);
	}
	public void setCurSelectedSubGun(int gun){
		curSelectedSubGun = gun;
		Save(CurSelectedSubGun, gun);
	}
}
