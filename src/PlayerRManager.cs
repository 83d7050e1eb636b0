public class PlayerRManager {
	// GameR.Init makes a new one from the saved values.
	public static PlayerR player = new PlayerR();

	public static PlayerR GetPlayer(){
		return player;
	}
}
