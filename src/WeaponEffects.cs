/*
 * Spawns a surface effect and plays a hit sound at a raycast hit point. A hit collider tagged as a
 * gangster body or head only gets a blood effect. Any other hit is sorted by its layer, which
 * picks both the effect prefab and the clip array. The hit volume comes from the player's current
 * weapon: multi-projectile weapons are quietest and full-auto weapons are slightly softer.
 * ImpactEffects is the entry point and forwards to ImpactEffects2.
 */
using UnityEngine;
using System.Collections.Generic;

public class WeaponEffects : MonoBehaviour {
	
	[HideInInspector]
	public GameObject weaponObj;
	private GameObject markObj;
	public AudioClip[] defaultImpactSounds;
	public AudioClip[] metalImpactSounds;
	public AudioClip[] woodImpactSounds;
	public AudioClip[] waterImpactSounds;
	public AudioClip[] glassImpactSounds;
	public AudioClip[] fleshImpactSounds;
	public AudioClip[] defaultImpactSoundsMelee;
	public AudioClip[] metalImpactSoundsMelee;
	public AudioClip[] woodImpactSoundsMelee;
	public AudioClip[] fleshImpactSoundsMelee;
	private AudioClip hitSound;
	public GameObject hitEffect;
	public GameObject bloodEffect;
	public GameObject brickEffect;
	public GameObject metalEffect;
	public GameObject woodEffect;
	public GameObject concreteEffect;
	public GameObject sandEffect;
	private float hitVolumeAmt = 1f;
	private static Dictionary<string, int> ef;

    /// <summary>
    /// weaponObj must be assigned before the first call, because the current weapon's settings are
    /// looked up through it.
    /// </summary>
    public void ImpactEffects2(RaycastHit hit)
    {
        Debug.Log(hit.collider.gameObject.tag);
        PlayerWeapons playerWeaponsScript = weaponObj.GetComponentInChildren<PlayerWeapons>();
        WeaponBehavior weaponBehaviorScript = playerWeaponsScript.weaponOrder[playerWeaponsScript.currentWeapon].GetComponent<WeaponBehavior>();
        // The tag is checked before the layer, and gangster hits return early, so they spawn blood
        // without playing a sound.
        switch (hit.collider.gameObject.tag)
        {
            case "GangsterBody":
            case "GangsterHead":
                Instantiate(bloodEffect, hit.point, Quaternion.LookRotation(hit.normal));
                return;
            default:
                // Layers 27 to 31 each map to their own effect prefab. Every other layer falls
                // back to the brick effect and the default sounds.
                switch (hit.collider.gameObject.layer)
                {
                    case 27:
                        Instantiate(brickEffect, hit.point, Quaternion.LookRotation(hit.normal));
                        // Random.Range with integer bounds excludes the maximum, so the index runs
                        // from 0 to Length minus 1. Each clip array used must hold at least one
                        // clip.
                        hitSound = defaultImpactSounds[Random.Range(0, defaultImpactSounds.Length)];
                        break;
                    case 28:
                        Instantiate(metalEffect, hit.point, Quaternion.LookRotation(hit.normal));
                        hitSound = metalImpactSounds[Random.Range(0, metalImpactSounds.Length)];
                        break;
                    case 29:
                        Instantiate(woodEffect, hit.point, Quaternion.LookRotation(hit.normal));
                        hitSound = woodImpactSounds[Random.Range(0, woodImpactSounds.Length)];
                        break;
                    case 30:
                        Instantiate(concreteEffect, hit.point, Quaternion.LookRotation(hit.normal));
                        hitSound = defaultImpactSounds[Random.Range(0, defaultImpactSounds.Length)];
                        break;
                    case 31:
                        Instantiate(sandEffect, hit.point, Quaternion.LookRotation(hit.normal));
                        hitSound = defaultImpactSounds[Random.Range(0, defaultImpactSounds.Length)];
                        break;
                    default:
                        hitSound = defaultImpactSounds[Random.Range(0, defaultImpactSounds.Length)];
                        Instantiate(brickEffect, hit.point, Quaternion.LookRotation(hit.normal));
                        break;
                }            
            break;
        }

        // For example, a weapon firing 8 projectiles gets 0.35 even when it is semi-auto. A
        // single-projectile full-auto weapon gets 0.8, and a single-projectile semi-auto weapon
        // gets 1.
        if (weaponBehaviorScript.projectileCount > 1)
            hitVolumeAmt = 0.35f;
        else if (weaponBehaviorScript.semiAuto == false)
            hitVolumeAmt = 0.8f;
        else
            hitVolumeAmt = 1f;

        // The clip plays from a temporary audio source at the hit point, so the sound stays at the
        // impact position rather than following the weapon.
        AudioSource.PlayClipAtPoint(hitSound, hit.point, hitVolumeAmt);
    }
	
	public void ImpactEffects(RaycastHit hit){
		ImpactEffects2(hit);
	}
	
	public void BulletMarks(RaycastHit hit){
		
	}
	
	public void BulletTracers(Vector3 direction, Transform MuzzleFlashTransform , bool submerged){
	}
}
