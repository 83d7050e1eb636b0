/*
 * Scales every GUITexture tagged "GUI" from an 854 by 480 layout to the real screen once, in
 * Awake. The two ratios stay in static fields that other scripts read.
 */
using UnityEngine;

public class AdjustGui : MonoBehaviour {

	public static float xScale;
	public static float yScale;

	void Awake () {
		xScale = ((float)Screen.width) / 854;
		yScale = ((float)Screen.height) / 480;

		GameObject[] gos = GameObject.FindGameObjectsWithTag("GUI");
		foreach(GameObject go in gos) {
			GUITexture gT = go.GetComponent<GUITexture>();
			if (gT) {
				AdjustGuiTexture(gT);
			}
		}
	}

	// Update is called once per frame
	void Update () {
	
	}

	private void AdjustGuiTexture(GUITexture guiTexture) {
		Rect tp = guiTexture.pixelInset;

		bool bArm = guiTexture.name.StartsWith("Arm");

		// Square insets and names starting with "Arm" take xScale on height too, so they keep
		// their shape. At 1280 by 800, xScale ≈ 1.499 and yScale ≈ 1.667, so a 100 by 100 inset
		// becomes about 150 by 150, not 150 by 167.
		if (tp.width == tp.height || bArm) {
			tp.height *= xScale;
		} else {
			tp.height *= yScale;
		}
		tp.x *= xScale;
		tp.y *= yScale;
		tp.width *= xScale;

		if (tp.width < 1) {
			tp.width = 1;
		}

		if (tp.height < 1) {
			tp.height = 1;
		}

		guiTexture.pixelInset = tp;
	}
}
