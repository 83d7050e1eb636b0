/// <summary>
/// Fixed English messages the UI shows for coins, upgrades, unlocks, redeemed codes and round
/// results.
/// </summary>
public class GameStringR {
	// "$" and the one lower-case "c" of upgradeLevelNeedCoins are replaced by the callers.
	public const string noCoins = "Not enough gold!";
	public const string needKill = "Kill $ zombies!";
	public const string upgradeSuccess = "Upgraded to LV$!";
	public const string upgradeLv = "Upgrade to LV$";
	public const string upgradeLevelNeedCoins = "Upgrade to LV$ for c gold";
	public const string unlockSuccessGunAndEquiped = "$ unlocked and equipped!";
	/// <summary>
	/// Ends in a space so a level number can follow it directly.
	/// </summary>
	public const string tjUpgradeTo = "Suggested LV ";
	/// <summary>
	/// Starts with a space to follow a number, as in OverUI's "+" reward label.
	/// </summary>
	public const string coins = " gold";
	public const string maxedLevel = "Already at max level!";
	public const string cantBuyBullet = "Unlock the weapon first!";
	public const string eCooling = "Decoy not ready yet!";
	public const string invalidCode = "Invalid code!";
	public const string win = "You Win!";
	public const string lose = "You Lose!";
}
