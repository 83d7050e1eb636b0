/*
 * Plays the roar, attack, hit and death sounds for one zombie and watches its ZombieQ for death.
 * Roars repeat through self-rescheduling Invoke calls with random delays from ZombieQ.roarTime.
 * Attack and hit sounds are triggered from outside, by ZombieQAnim and ZombieQ.
 */
using UnityEngine;

/// <summary>
/// 僵尸声音
/// </summary>
public class ZBSound : MonoBehaviour
{
	private AudioSource zombieAudio;
	private AudioSource zombieAttackAudio;
	private AudioSource zombieHitedAudio;
	public AudioClip[] zombieSound;
	public AudioClip[] zombieDie;
	public AudioClip[] zombieAttack;
	public AudioClip hited;
	
	private ZombieQ zombieQ;
	
	private bool bDeath = false;

	void Awake()
	{
		// There is one AudioSource per sound kind, so a roar, an attack and a hit can overlap
		// without cutting each other off.
		zombieAudio = gameObject.AddComponent<AudioSource>(); //动态的添加声音.
		zombieAudio.loop = false; //是否循环播放.
		zombieAudio.playOnAwake = false; //是否在awake的时候播放.
		zombieAudio.volume = 1;
		zombieAudio.rolloffMode = AudioRolloffMode.Logarithmic;//3d声音
		
		zombieAttackAudio = gameObject.AddComponent<AudioSource>(); //动态的添加声音.
		zombieAttackAudio.loop = false; //是否循环播放.
		zombieAttackAudio.playOnAwake = false; //是否在awake的时候播放.
		zombieAttackAudio.volume = 1;
		zombieAttackAudio.rolloffMode = AudioRolloffMode.Logarithmic;//3d声音
		
		zombieHitedAudio = gameObject.AddComponent<AudioSource>(); //动态的添加声音.
		zombieHitedAudio.loop = false; //是否循环播放.
		zombieHitedAudio.playOnAwake = false; //是否在awake的时候播放.
		zombieHitedAudio.volume = 1;
		zombieHitedAudio.rolloffMode = AudioRolloffMode.Logarithmic;//3d声音
		
		zombieQ = GetComponent<ZombieQ>();

		// Awake runs before ZombieQ.Start, which overwrites roarTime with 1 to 4. The first delay
		// therefore uses roarTime's value at Awake, and later delays use the new range.
		Invoke ("ZombieSound", Random.Range(zombieQ.roarTime.x, zombieQ.roarTime.y));
	}

	void Update() {
		// Death is handled when ZombieQ reports Die and bDeath is still false. bDeath is set
		// inside ZombieDieSound.
		if (bDeath == false && zombieQ.roleState == RoleState.Die) {
			ZombieDieSound();
			GamePlayR.gameSoundResPlay.PlayZExplosion();
			// A boss object is left in place here, while every other zombie is destroyed.
			if (zombieQ.GetZmb() != ZMB.Boss) {
				DestroyObject(gameObject);
			}
		}
	}
	
	public void ZombieSound()
	{
		if(!GameR.bSound)
		{
			// The next roar is scheduled even while sound is off, so roaring resumes once sound is
			// turned on.
			Invoke ("ZombieSound", Random.Range(zombieQ.roarTime.x, zombieQ.roarTime.y));
			return;
		}
		if (!zombieAudio.isPlaying)
		{
			// The integer form of Random.Range excludes the upper bound, so any clip index from 0
			// to Length-1 can be picked.
			zombieAudio.clip = zombieSound[Random.Range(0, zombieSound.Length)];
			zombieAudio.Play();
		}

		Invoke ("ZombieSound", Random.Range(zombieQ.roarTime.x, zombieQ.roarTime.y));
	}
	
	//攻击的声音
	public void ZombieAttackSound()
	{
		if(!GameR.bSound)
		{
			return;
		}
		if(!zombieAttackAudio.isPlaying)
		{
			zombieAttackAudio.clip = zombieAttack[Random.Range(0,zombieAttack.Length)];
			zombieAttackAudio.Play();
		}
	}
	
	//死亡的声音
	public void ZombieDieSound()
	{
		if(!GameR.bSound)
		{
			return;
		}
		GamePlayR.gameSoundResPlay.PlayZDie(zombieDie[Random.Range(0 , zombieDie.Length)]);
		bDeath = true;
	}
	//击中的声音
	public void ZombieHitedSound()
	{
		if(!GameR.bSound)
		{
			return;
		}
		if(!zombieHitedAudio.isPlaying)
		{
			zombieHitedAudio.clip = hited;
			zombieHitedAudio.Play ();
		}
	}
}
