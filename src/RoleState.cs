/// <summary>
/// States of a role; RoleImp maps each one to a kind of animation.
/// </summary>
public enum RoleState {
	Idle, Hide, RandomWalk, ReadyFight, Fighting, FindingPlayer, Reload, FightingDestroyObj, FightingEggObj, FindingDestroyObj, FindingEggObj, Hited, SeekHostage, NurseHostage, Die
}
