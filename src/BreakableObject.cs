/*
 * Waits until the object is flagged broken and its particle emitter has no live particles left,
 * then destroys the whole game object.
 */
using UnityEngine;

public class BreakableObject : MonoBehaviour {
	
	public float hitPoints = 150f;
	
	private ParticleEmitter breakParticles;
	private bool broken ;
	private Transform myTransform;
		
	void Start() {
		myTransform = transform;
		breakParticles = myTransform.GetComponent<ParticleEmitter>();
	}
	
	void Update() {
		if(broken) {
			if(breakParticles.particleCount == 0) {
				Destroy(myTransform.gameObject);
			}
		}
	}
}
