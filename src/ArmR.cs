public class ArmR {
	// Reach of the player's arm, from the gloves, scaled to the screen.
	public static float lSize;
}
