/*
 * Sniper variant of GangsterQ with its own sounds and no first-call delay. Once beginAttackTime is
 * reset to 0, the next shot fires as soon as Time.time reaches attackTimeInterval.
 */
using UnityEngine;

public class GangsterSniperQ : GangsterQ 
{

	protected override void ShootGun () 
	{        
		if (Time.time - beginAttackTime >= attackTimeInterval) {           
			fireEffectParticleSystem.Play();
			if (Random.value <= hitPlayRandom && playerObj) {
				playerObj.SendMessage ("ApplyDamage", attackforce, SendMessageOptions.DontRequireReceiver);
			}
			
			bulletsPerClip--;
			beginAttackTime = Time.time;
			SendMessage("JujiShootSound");
		}
		
		if (bulletsPerClip <= 0) {
			ChangeRoleState (RoleState.Reload);
			beginAttackTime = 0;
			SendMessage("JujiClipSound");
		}
	}
}
