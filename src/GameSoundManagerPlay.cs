using UnityEngine;

public class GameSoundManagerPlay : MonoBehaviour {
	AudioSource gameAudio;
	int sRandow=-1;
	// Use this for initialization
	void Start () {
		// The source is added at runtime, so Update depends on Start having run first.
		gameAudio = gameObject.AddComponent<AudioSource>();
		gameAudio.loop = false;
		gameAudio.playOnAwake = false;			
		gameAudio.volume = 1;
		gameAudio.minDistance = 0;
		gameAudio.maxDistance = 0;
		gameAudio.rolloffMode = AudioRolloffMode.Linear;
	}
	// Update is called once per frame
	void Update () {
		// Outside GAMEPLAY the menu clip is forced, restarting it whenever another clip is set or
		// playback has ended.
		if(GameR.gameState!=GameState.GAMEPLAY){
			if(!GameR.bSound){
				if(gameAudio.isPlaying){
					gameAudio.Stop();
				}
			}else{
				if(gameAudio.clip!=GamePlayR.gameSoundResPlay.menuSound || !gameAudio.isPlaying){
					gameAudio.clip = GamePlayR.gameSoundResPlay.menuSound;
					gameAudio.Play();
				}
			}
		}else{
			if(!GameR.bSound){
				if(gameAudio.isPlaying){
					gameAudio.Stop();
				}
			}else{
				// During play a random ambient clip is picked each time the previous one finishes,
				// since loop is off.
				if(!gameAudio.isPlaying){
					gameAudio.clip = GamePlayR.gameSoundResPlay.surroundings2[Random.Range(0,GamePlayR.gameSoundResPlay.surroundings2.Length)];
					gameAudio.Play();
				}
			}
		}
	}
}
