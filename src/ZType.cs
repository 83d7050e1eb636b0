/// <summary>
/// Three values, Zombie1, Zombie2 and Boss, numbered 0 to 2 in that order.
/// </summary>
public enum ZType {
	Zombie1, Zombie2, Boss
}
