// Stand-in for the first-person controller package (CameraKick, FPSRigidBodyWalker, FPSPlayer, PlayerWeapons, WeaponBehavior): only the members the game calls.
using System.Collections;
using UnityEngine;

public class CameraKick : MonoBehaviour {
	public GameObject playerObj, weaponObj;
}

public class FPSRigidBodyWalker : MonoBehaviour {
	public bool climbing, noClimbingSfx, grounded = true, jumpBtn, crouchState;
	public float inputY, landStartTime;
}

public class FPSPlayer : MonoBehaviour {
	// Hits lower the player's blood; the first fall to 0 loses the round, a finished round takes no more.
	public void ApplyDamage(float damage) {
		if (GameR.gameManager.bGameOver) return;
		PlayerR player = PlayerRManager.player;
		player.setBlood(player.blood - damage);
		if (player.blood <= 0) {
			GameR.gameManager.bGameOver = true;
			GameR.gameManager.bWin = false;
			OverUI.overUIScript.ShowGameOver(1);
		}
	}
}

public class PlayerWeapons : MonoBehaviour {
	public GameObject[] weaponOrder;
	public int currentWeapon;
	// Only the selected weapon's object stays active, and its mesh draws it.
	public IEnumerator SelectWeapon(int index) {
		currentWeapon = index;
		for (int i = 0; i < weaponOrder.Length; i++) weaponOrder[i].SetActive(i == index);
		weaponOrder[index].GetComponent<WeaponBehavior>().weaponMesh.SendMessage("draw", SendMessageOptions.DontRequireReceiver);
		yield return null;
	}
}

public class WeaponBehavior : MonoBehaviour {
	public GameObject weaponMesh;
	public float zoomFOV = 60f;
	public int projectileCount = 1;
	public bool semiAuto, canShoot = true;
	public int bulletsLeft, ammo;
	// Takes the bullets and clips of the gun in hand.
	public void SetAmmo() {
		WeaponR wp = GameR.weaponManager.GetCurSelectWeapon();
		bulletsLeft = wp.bullets;
		ammo = wp.clips;
	}
	public void setShoot(bool b) { canShoot = b; }
	public void InsertshellSound() { }
}
