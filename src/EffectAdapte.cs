using UnityEngine;

public class EffectAdapte : MonoBehaviour {

	// Use this for initialization
	void Start () {
		ParticleSystem ps = GetComponent<ParticleSystem>();
		// Size and speed grow with the smaller screen scale times 800, so on a 854x480 screen both
		// are multiplied by 800.
		ps.startSize = ps.startSize * 800 * ((AdjustGui.xScale < AdjustGui.yScale) ? AdjustGui.xScale : AdjustGui.yScale);
		ps.startSpeed *= 800 * ((AdjustGui.xScale < AdjustGui.yScale) ? AdjustGui.xScale : AdjustGui.yScale);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void LateUpdate() {

	}
}
