/*
 * Static hub holding the managers and global settings. The static constructor runs Init on first
 * use of GameR, which builds a fresh player and each manager and reads sound, sensitivity and
 * smoothing from PreviewLabs.PlayerPrefs. Each setter stores the value in memory and flushes it to
 * prefs at once.
 */
using UnityEngine;

public static class GameR {
	public const string Sound = "G.sound";
	public const string Sensitivity = "G.sensitivity";
	public const string Smooth = "G.smooth";

	public static GameState gameState = GameState.NONE;
	public static ModeManager modeManager;
	public static MapManager mapManager;
	public static WeaponManagerR weaponManager;
	public static PropManager propManager;
	public static GameManagerR gameManager;
	public static GameManagerInterface gameManagerInterface;
	public static AsyncOperation async;
	public static bool bSound;
	// fovmin stays 1: PlayUI.DoCameraFovS adds 1 where the others add fovmin.
	public static float fov = 60, fovmin = 1, fovmax = 38;
	public static float sensitivityValue, smoothSpeed;
	static Purchase purchaseR;

	static GameR(){
		Init();
	}
	/// <summary>
	/// Calling Init again replaces the player and every manager with new instances.
	/// </summary>
	public static void Init(){
		PlayerRManager.player = new PlayerR();
		weaponManager = new WeaponManagerR();
		propManager = new PropManager();
		modeManager = new ModeManager();
		mapManager = new MapManager();
		gameManager = new GameManagerR();
		gameManagerInterface = new GameManagerInterface();
		bSound = PreviewLabs.PlayerPrefs.GetBool(Sound, true);
		sensitivityValue = PreviewLabs.PlayerPrefs.GetFloat(Sensitivity, 1f);
		smoothSpeed = PreviewLabs.PlayerPrefs.GetFloat(Smooth, 0.5f);
	}
	// The store's messages arrive on this kept object.
	public static Purchase purchase{
		get{
			// Unity's bool test on a component is also false once it is destroyed, so a lost
			// object is rebuilt here.
			if(!purchaseR){
				GameObject go = new GameObject("Purchase");
				Object.DontDestroyOnLoad(go);
				purchaseR = go.AddComponent<Purchase>();
			}
			return purchaseR;
		}
	}
	public static GameSoundResR gameSoundRes{
		get{return GameSoundResR.gameSoundRes;}
	}
	public static void SetGameState(GameState state){
		gameState = state;
	}
	public static void SetSound(bool b){
		bSound = b;
		PreviewLabs.PlayerPrefs.SetBool(Sound, b);
		PreviewLabs.PlayerPrefs.Flush();
	}
	public static void SetSensitivityValue(float v){
		sensitivityValue = v;
		PreviewLabs.PlayerPrefs.SetFloat(Sensitivity, v);
		PreviewLabs.PlayerPrefs.Flush();
	}
	public static void SetSmoothSpeed(float v){
		smoothSpeed = v;
		PreviewLabs.PlayerPrefs.SetFloat(Smooth, v);
		PreviewLabs.PlayerPrefs.Flush();
	}
}
