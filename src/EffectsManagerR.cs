/*
 * Places, plays or spawns visual effects from prefabs and a shared particle system held by
 * GamePlayR.gameRes. Wall-hit and blood effects are rate-limited by a timestamp per effect.
 */
using UnityEngine;

public class EffectsManagerR : MonoBehaviour {
	float preHitWallEffect;
	float prebloodOutEffect;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void PlayFireEffect(Transform point) {
		GamePlayR.gameRes.fireEffect.transform.position = point.position;
		GamePlayR.gameRes.fireEffect.transform.rotation = point.rotation;
		GamePlayR.gameRes.fireEffect.Play();
	}

	public void PlayHitWallEffect(Vector3 point) {
		// Allows at most one spawn per 0.2 seconds. The timestamp starts at 0, so calls in the
		// first 0.2 seconds of play are skipped.
		if (Time.time - preHitWallEffect > 0.2f) {
			// Each effect is rotated to match the camera, so it faces the player's view.
			Instantiate(GamePlayR.gameRes.hitWallEffect, point, Camera.main.transform.rotation);
			preHitWallEffect = Time.time;
		}
	}

	public void PlayZombieDieExplosion(Vector3 point) {
		Instantiate(GamePlayR.gameRes.zombieDieExplosion, point, Camera.main.transform.rotation);
	}

	public void PlayBloodOutEffect(Vector3 point) {
		if (Time.time - prebloodOutEffect > 0.2f) {
			// Zombie mode uses green blood, and every other mode uses red.
			if (GameR.modeManager.curMode == GameMode.ZombieMode) {
				Instantiate(GamePlayR.gameRes.bloodOutEffectGreen, point, Camera.main.transform.rotation);
			} else {
				Instantiate(GamePlayR.gameRes.bloodOutEffectRed, point, Camera.main.transform.rotation);
			}
			
			prebloodOutEffect = Time.time;
		}
	}
}
