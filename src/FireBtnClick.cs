/*
 * Keeps a static flag that is true only while the fire button is held. Click and release both
 * clear it.
 */
using UnityEngine;

public class FireBtnClick : MonoBehaviour {

	public static bool bPressedFireBtn = false;

	public void OnPress(bool isPressed) {
		if (isPressed) {
			bPressedFireBtn = true;
		} else {
			bPressedFireBtn = false;
		}
	}

	public void OnClick()
	{
		bPressedFireBtn = false;
	}

	public void OnRelease() {
		bPressedFireBtn = false;
	}

}
