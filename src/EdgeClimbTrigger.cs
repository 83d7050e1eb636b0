/*
 * While the player stays inside this trigger, the player body is pushed upward every physics step
 * and the walker is forced into a climbing, grounded, forward-input state. On exit, climbing is
 * cleared and this trigger switches off its own box collider, so EdgeClimbTriggerActivate has to
 * turn it back on.
 */
using UnityEngine;
public class EdgeClimbTrigger : MonoBehaviour {

	private GameObject playerObj;
	public float upwardPullForce = 0.3f;

	void Start () {
		// The player object comes from the main camera's CameraKick, so a tagged main camera must
		// exist when Start runs.
		playerObj = Camera.main.transform.GetComponent<CameraKick>().playerObj;
	}
	
	void OnTriggerStay(Collider other){
        FPSRigidBodyWalker FPSRigidBodyWalkerScript = playerObj.GetComponent<FPSRigidBodyWalker>();

		if(other.gameObject.tag == "Player"){
			playerObj.GetComponent<Rigidbody>().AddForce(new Vector3(0,upwardPullForce,0),ForceMode.VelocityChange);
			FPSRigidBodyWalkerScript.climbing = true;
			FPSRigidBodyWalkerScript.noClimbingSfx = true;
			FPSRigidBodyWalkerScript.inputY = 1f;
			FPSRigidBodyWalkerScript.grounded = true;
			FPSRigidBodyWalkerScript.jumpBtn = false;
		}
	}
	
	void OnTriggerExit(Collider other){
		FPSRigidBodyWalker FPSRigidBodyWalkerScript = playerObj.GetComponent<FPSRigidBodyWalker>();

		if(other.gameObject.tag == "Player"){
			FPSRigidBodyWalkerScript.climbing = false;
			FPSRigidBodyWalkerScript.noClimbingSfx = false;
			transform.gameObject.GetComponent<BoxCollider>().enabled = false;
		}
	}
}
