/*
 * Shows a loading overlay, saves the game state and switches to LOADING. After 5 seconds, it
 * clears Ads.bFirst, restores the saved state and opens the menu.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
	public static Loading loadScript;
	public GameObject loadObj;
	GameState preState;
	void Awake()
	{
		loadScript = this;
	}
	// Update is called once per frame
	void Update () {
		
	}
	public void ShowLoading(bool bShow){
		if(bShow){
			preState = GameR.gameState;
			GameR.gameState = GameState.LOADING;
			loadObj.SetActive(true);
			Invoke("HideLoading",5);
		}else{	
			GameR.gameState = preState;
			loadObj.SetActive(false);
		}
	}
	
	public void HideLoading(){
		Ads.bFirst=false;
		ShowLoading(false);
		MenuFps1.menuScript.ShowMenu(true);
	}

	void HideLDeleay(){
		Ads.bFirst=false;
		ShowLoading(false);
		MenuFps1.menuScript.ShowMenu(true);
	}
	public void HideLoadingDeleay(){
		// Cancelling the 5-second timer keeps it from hiding the overlay a second time after the
		// 0.5 s delay.
		CancelInvoke("HideLoading");
		Invoke("HideLDeleay",0.5f);
	}
}
