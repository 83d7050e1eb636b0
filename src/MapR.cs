// A map: how many player positions (and spawn groups "Pos<n>") it has.
public class MapR {
	public int playerPosCount;

	public MapR(int playerPosCount){
		this.playerPosCount = playerPosCount;
	}
}
