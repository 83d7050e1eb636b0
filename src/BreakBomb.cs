/*
 * A bomb the player defuses through Breaked, which reports to the mode manager and plays a sound;
 * on a lost game it explodes instead.
 */
using UnityEngine;

public class BreakBomb : MonoBehaviour {

	public bool bBreaked = false;
	
	public Transform explosionEffect;

	private bool bDestroy = false;

	void Start () {
	
	}

	void Update () {
		if(GameR.gameManager.bGameOver && GameR.gameManager.bWin == false && bDestroy == false){
			Instantiate(explosionEffect,transform.position,Quaternion.identity);
			// bDestroy keeps later frames from spawning more explosions before the object is
			// actually removed.
			bDestroy = true;
			DestroyObject(gameObject);
		}
	}
	
	public void Breaked(){
		bBreaked = true;
		BreakBombModeManager.breakBombModeManager.CheckBreakBombs();
		GamePlayR.gameSoundResPlay.PlayGoodOne();
		DestroyObject(gameObject);
	}
}
