/*
 * Holds the map scene's clips and one AudioSource added in Awake. The play methods go through a
 * private helper that uses PlayOneShot, so overlapping sounds stack instead of cutting each other
 * off. GetHelpMe and GetThanks hand back clips for another source to play.
 */
using UnityEngine;

// Sounds of a map scene; each plays only while sound is on.
public class GameSoundResPlayR : MonoBehaviour {
	public static GameSoundResPlayR gameSoundResPlayR;
	public AudioClip menuSound;
	public AudioClip[] surroundings2;
	public AudioClip[] m4shoot;
	public AudioClip m4clipin, m4clipout, ak47Shoot, ak47Clipin, ak47Clipout;
	public AudioClip awpShoot, awpClipin, awpClipout, awpBoltpullback, awpBoltpullforward;
	public AudioClip[] knifeShoot;
	public AudioClip helpMe, thanks, go, goodOne, zExplosion, hit, nice, gDie, drinkMedkit, switchShot, buttonClick;
	AudioSource sound;

	void Awake () {
		gameSoundResPlayR = this;
		sound = gameObject.AddComponent<AudioSource>();
		// Kept off so the added source plays nothing on its own; sound starts only through Play.
		sound.playOnAwake = false;
	}

	void Play (AudioClip clip) {
		if (GameR.bSound) {
			sound.PlayOneShot(clip);
		}
	}

	public AudioClip GetHelpMe () {
		return helpMe;
	}
	public AudioClip GetThanks () {
		return thanks;
	}
	public void PlayGo () {
		Play(go);
	}
	public void PlayGoodOne () {
		Play(goodOne);
	}
	public void PlayZDie (AudioClip clip) {
		Play(clip);
	}
	public void PlayZExplosion () {
		Play(zExplosion);
	}
	public void ButtonClick () {
		Play(buttonClick);
	}
	public void DrinkMedkitSound () {
		Play(drinkMedkit);
	}
	public void PlayGDie () {
		Play(gDie);
	}
	public void PlayHit () {
		Play(hit);
	}
	public void PlayNiceSound () {
		Play(nice);
	}
	public void SwitchShotSound () {
		Play(switchShot);
	}
}
