using UnityEngine;

public class ExitFps1 : MonoBehaviour {

	public static ExitFps1 exitScript;
	GameState preState;
	public GameObject exit;
	public GameObject rate;
	public AlphaTween at;
	// Use this for initialization
	void Start () {
		exitScript = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnClick(){
		// Clicks only count while the dialog has the game in the EXIT state.
		if(GameR.gameState != GameState.EXIT){
			return;
		}
		string name = UIButton.current.gameObject.name;
		Debug.Log(name);
		switch(name){
		case "Exit":
			Application.Quit();
			break;
		// Rate closes the dialog just as Close does, and both restore the state saved by ShowExit.
		case "Rate":
		case "Close":
			at.PlayBack();
			GameR.SetGameState(preState);
			break;
		case "Game1":
			U3dCallAndroid.OpenDownload(AdsIds.game1);
			break;
		case "Game2":
			U3dCallAndroid.OpenDownload(AdsIds.game2);
			break;
		}
		GameSoundResR.gameSoundRes.ButtonClick();
	}
	public void ShowExit(bool bExit){
		// The state and the fade-in are taken only when the dialog is not already open, so Close
		// restores the state from before the first call.
		if(GameR.gameState != GameState.EXIT){
			preState = GameR.gameState;
			at.PlayForwardNow();
		}
		GameR.gameState = GameState.EXIT; 
		if(bExit){
			rate.SetActive(true);
			exit.SetActive(true);
		}else{
			rate.SetActive(false);
			exit.SetActive(false);
		}
	}
}
