using UnityEngine;

// The thrown decoy: zombies go for it while it lives.
public class Egg : MonoBehaviour {
	public static bool bHasEgg;
	public static Transform eggTran;
	public static float liveTime;

	void Start(){
		bHasEgg = true;
		eggTran = transform;
	}
	void Update(){
		liveTime -= Time.deltaTime;
		if(liveTime <= 0){
			Destroy(gameObject);
		}
	}
	void OnDestroy(){
		bHasEgg = false;
		eggTran = null;
	}
}
