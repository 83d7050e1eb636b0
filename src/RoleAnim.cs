/// <summary>
/// Kinds of role animation; RoleImp keeps a set of names for each kind.
/// </summary>
public enum RoleAnim {
	DieAnim, IdleAnim, RunAnim, WalkAnim, ReloadAnim, ShootAnim, HitedAnim
}
