/*
 * Menu sound player: Awake publishes the instance and adds an AudioSource, and each public method
 * plays one clip through Play.
 */
using UnityEngine;

public class GameSoundResR : MonoBehaviour {
	public static GameSoundResR gameSoundRes;
	public AudioClip buttonClick;
	public AudioClip unlock;
	public AudioClip upgrade;
	public AudioClip upgrading;
	public AudioClip equip;
	public AudioClip buyBullet;
	AudioSource menuAudio;

	void Awake(){
		gameSoundRes=this;
		menuAudio=gameObject.AddComponent<AudioSource>();
	}
	// Menu sounds play only while the sound setting is on.
	void Play(AudioClip clip){
		if(GameR.bSound){
			// Setting the clip and calling Play restarts the source, so a new menu sound cuts off
			// one still playing.
			menuAudio.clip=clip;
			menuAudio.Play();
		}
	}
	public void ButtonClick(){
		Play(buttonClick);
	}
	public void PlayUnlock(){
		Play(unlock);
	}
	public void PlayUpgrade(){
		Play(upgrade);
	}
	public void PlayUpgrading(){
		Play(upgrading);
	}
	public void PlayEquip(){
		Play(equip);
	}
	public void PlayBuyBullet(){
		Play(buyBullet);
	}
}
