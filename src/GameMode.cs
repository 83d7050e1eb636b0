/// <summary>
/// The playable modes; ModeManager saves the integer value under M.curMode.
/// </summary>
public enum GameMode {
	CompetitiveMode, EliteMode, ZombieMode, KnifeMode, SniperMode, LevelMode, BreakBomb, HostageRescue
}
