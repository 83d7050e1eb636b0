/*
 * Plays the zombie's animations when ZombieQ requests them through the callback registered in
 * Awake. A hit animation blocks every other request until it ends, and then HitedComplete is sent
 * back. Starting an attack animation applies damage for the current fight target and plays the
 * attack sound. Other animations loop.
 */
using UnityEngine;

public class ZombieQAnim : MonoBehaviour {

	private AnimationState shoot;
	private float shootTime;
	private bool bHited = false;

	private ZombieQ zombieQ;
	private ZBSound zbSound;
	private string preAnimName = string.Empty;
	
	private float fTime;

	void Awake ()
	{
		
		GetComponent<Animation>().Stop ();
		GetComponent<Animation>().wrapMode = WrapMode.Once;
		zombieQ = GetComponent<ZombieQ>();
		zbSound = GetComponent<ZBSound>();

		// Every animation ZombieQ requests arrives through this callback.
		zombieQ.callback = new CallbackNoRet<string>(playAnimByName);
	}

	void Update() {
		// When the hit clip has finished, ZombieQ is notified and the lock on other animations is
		// released.
		if (bHited && !GetComponent<Animation>().isPlaying) {
			SendMessage("HitedComplete", SendMessageOptions.DontRequireReceiver);
			bHited = false;
		}
	}

	public void playAnimByName(string animName)
	{
		// While a hit animation plays, all other requests are dropped, including death.
		if (bHited)
		{
			return;
		}

		if (animName.StartsWith ("hited"))
		{
			GetComponent<Animation>()[animName].wrapMode = WrapMode.Once;
			GetComponent<Animation>().Play (animName);

			bHited = true;
		} 
		else if (animName.StartsWith ("death"))
		{
			if (!animName.Equals(preAnimName))
			{
				GetComponent<Animation>().CrossFade (animName);
			}
		} 
		else if (zombieQ.roleState == RoleState.Fighting || zombieQ.roleState == RoleState.FightingDestroyObj || zombieQ.roleState == RoleState.FightingEggObj)
		{
			// An attack, with its damage and sound, fires only when a new clip is asked for or the
			// previous one has ended. Repeated requests for the same clip within one swing deal no
			// extra damage.
			if (!animName.Equals(preAnimName) || !GetComponent<Animation>().isPlaying)
			{
				if (zombieQ.roleState == RoleState.Fighting) {
					zombieQ.ApplyDamagePlayer();
				}
				if (zombieQ.roleState == RoleState.FightingDestroyObj) {
					zombieQ.ApplyDamageCrystal();
				}
				GetComponent<Animation>()[animName].wrapMode = WrapMode.Once;
				GetComponent<Animation>().CrossFade (animName);
				zbSound.ZombieAttackSound();

				fTime = Time.time;
			}
		}
		else
		{
			if (!animName.Equals(preAnimName) || !GetComponent<Animation>().isPlaying)
			{
				Debug.Log(gameObject.name + ", " + animName);
				GetComponent<Animation>()[animName].wrapMode = WrapMode.Loop;
				GetComponent<Animation>().CrossFade (animName);
			}
		}

		// The name is remembered even when nothing new was played, so a repeated death request is
		// skipped.
		preAnimName = animName;
	}
}
