using UnityEngine;

// Effect prefabs, the sky and the role prefabs of a map scene.
public class GameResR : MonoBehaviour {
	public ParticleSystem fireEffect;
	public GameObject hitWallEffect, zombieDieExplosion, bloodOutEffectGreen, bloodOutEffectRed;
	public Material skybox1;
	public GameObject gangster, gangsterSniper, zombie1, zombie2, mediumBoss, boss, hostage, bomb;
}
