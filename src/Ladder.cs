/*
 * Marks the player as climbing while inside the ladder trigger and can silence the climbing
 * sounds. On exit, it clears the climbing, jump and sound flags and pushes landStartTime a quarter
 * second ahead.
 */
using UnityEngine;

public class Ladder : MonoBehaviour {

	private GameObject playerObj;
	public bool playClimbingAudio = true;
	
	void Start () {
		playerObj = Camera.main.transform.GetComponent<CameraKick>().playerObj;
	}
	
	void OnTriggerStay(Collider other){
		if(other.gameObject.tag == "Player"){
            FPSRigidBodyWalker characterWalker = playerObj.GetComponent<FPSRigidBodyWalker>();
			FPSPlayer FPSPlayerScript = playerObj.GetComponent<FPSPlayer>();
			
			characterWalker.climbing = true;
			if(!playClimbingAudio) {
				characterWalker.noClimbingSfx = true;
			}
			
			// If vertical input is under 0.1 in either direction while the UI crouch button is
			// held, crouch is cleared on every physics step the player stays here.
			if(Mathf.Abs(characterWalker.inputY) < 0.1f && PlayUI.playUIScript.bCrouch){
				characterWalker.crouchState = false;                   
			}
		}
	}
	
	void OnTriggerExit(Collider other){
		if(other.gameObject.tag == "Player"){
            FPSRigidBodyWalker FPSRigidBodyWalkerScript = playerObj.GetComponent<FPSRigidBodyWalker>(); 

            FPSRigidBodyWalkerScript.climbing = false;
            // The landing time is set 0.25 seconds past the moment of leaving, rather than to the
            // current time.
            FPSRigidBodyWalkerScript.landStartTime = Time.time + 0.25f;
            FPSRigidBodyWalkerScript.jumpBtn = false;
            FPSRigidBodyWalkerScript.noClimbingSfx = false;
		}
	}
}
