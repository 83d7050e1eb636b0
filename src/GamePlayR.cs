using UnityEngine;

// Start of a map scene: holds its resources, sounds and effects, and begins the round.
public class GamePlayR : MonoBehaviour {
	public static GameResR gameRes;
	public static GameSoundResPlayR gameSoundResPlay;
	public static EffectsManagerR effectsManager;

	void Awake () {
		gameRes = GetComponentInChildren<GameResR>();
		gameSoundResPlay = GetComponentInChildren<GameSoundResPlayR>();
		effectsManager = GetComponentInChildren<EffectsManagerR>();
	}

	void Start () {
		PlayerRManager.player.playerController = GameObject.FindGameObjectWithTag("Player").transform;
		GameR.gameManager.StartGame();
		GameR.gameManager.SetPlayerPosition();
		GameR.gameManager.AddYDCount();
		PlayUI.playUIScript.StartShowTime();
	}
}
