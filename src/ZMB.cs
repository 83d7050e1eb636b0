/// <summary>
/// Three values, Zombie, MediumBoss and Boss, numbered 0 to 2 in that order.
/// </summary>
public enum ZMB {
	Zombie, MediumBoss, Boss
}
