using UnityEngine;

public class SFY : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Vector3 tsfy;
		// Corrects the aspect ratio: on a wider screen x shrinks by yScale/xScale, so at 1.5 and
		// 1.0 it becomes about 0.667 of its scale. Both axes are multiplied.
		if (AdjustGui.xScale > AdjustGui.yScale) {
			tsfy = transform.localScale;
			tsfy.x *= (854 / AdjustGui.xScale) * (AdjustGui.yScale) / 854;
		} else {
			tsfy = transform.localScale;
			tsfy.y *= (480 /  AdjustGui.yScale) * AdjustGui.xScale / 480;
		}
		transform.localScale = tsfy;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
