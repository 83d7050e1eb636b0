/*
 * Turns the assigned trigger back on when any collider enters, whatever its tag.
 */
using UnityEngine;

public class EdgeClimbTriggerActivate : MonoBehaviour {

	public BoxCollider triggerToActivate;
	
	void OnTriggerEnter(Collider other){
		triggerToActivate.enabled = true;
	}
}
