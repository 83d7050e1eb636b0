/// <summary>
/// The states a hostage role can be in.
/// </summary>
public enum HostageRoleState {
	Down, Up, Stand, Walk
}
