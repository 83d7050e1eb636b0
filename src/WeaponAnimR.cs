/*
 * Plays the first-person weapon's Animation clips on this object and reports upward when a clip
 * finishes. Each action that plays a clip clears bShoot. Once no clip is playing, Update sets
 * bShoot again and sends setShoot(true) up the hierarchy. With the grenade selected, draw goes
 * straight to deploy. Shoot1 instead runs pullpin, then throw 0.6 s later, then deploy 0.5 s after
 * that.
 */
using UnityEngine;

public class WeaponAnimR : MonoBehaviour {
	float preShootTime;
	bool bShoot = true;
	// Use this for initialization
	void Awake () {
		GetComponent<Animation>().Stop();
	}
	void Start(){
	}
	// Update is called once per frame
	void Update () {
		if(!bShoot && ! this.gameObject.GetComponent<Animation>().isPlaying){
			bShoot = true;
			this.gameObject.SendMessageUpwards("setShoot",true);
		}
	}
	public void idle(){
		GetComponent<Animation>().CrossFade("idle");
	}
	public void draw(){
		if(PlayerRManager.player.curSelectedGun == (int)GUNS.GRENADE ){
			DeployBomb();
			return;
		}
		WeaponR m_weapon = GameR.weaponManager.GetCurSelectWeapon();
		// The firing interval is 22% of the shoot1 clip length; a 1 s clip gives 0.22 s.
		m_weapon.SetShootingInterval(GetComponent<Animation>()["shoot1"].clip.length*0.22f);
		bShoot = false;
		GetComponent<Animation>().Play("draw");
	}
	public void shoot1(){
		if(PlayerRManager.player.curSelectedGun == (int)GUNS.GRENADE ){
			PullinBomb();
			return;
		}
		bShoot = false;
		// Stopping first makes shoot1 restart from the beginning even when it is already playing.
		GetComponent<Animation>().Stop();
		GetComponent<Animation>()["shoot1"].speed = 1.0f;
		GetComponent<Animation>().Play("shoot1");
	}
	public void shoot1Loop(){
		
	}
	public void shootFast(){
		// The early return keeps the looping clip from restarting on every call.
		if(GetComponent<Animation>().IsPlaying("shootfast"))
			return;
		GetComponent<Animation>()["shootfast"].wrapMode = WrapMode.Loop;
		GetComponent<Animation>()["shootfast"].speed = 2.5f;
		GetComponent<Animation>().Play("shootfast");
	}
	public void shootEmpty(){
		
	}
	void PullinBomb(){
		GetComponent<Animation>()["pullpin"].speed = 1.0f;
		GetComponent<Animation>().Play("pullpin");
		Invoke("throwBomb",0.6f);
	}
	void throwBomb(){
		GetComponent<Animation>()["throw"].speed=1.0f;
		GetComponent<Animation>().Play("throw");
		Invoke("DeployBomb",0.5f);
	}
	void DeployBomb(){
		bShoot = false;
		GetComponent<Animation>().Play("deploy");
	}
	public void BoltpullSound(){
	}
	public void m3draw(){
		SendMessageUpwards("BoltpullSound",SendMessageOptions.DontRequireReceiver);
		bShoot = false;
	}
	public void m3Insert(){
		SendMessageUpwards("InsertshellSound");
	}
}
