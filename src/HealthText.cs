/*
 * Shows healthGui as a health label, tinted once at Start, with its position recomputed each frame
 * from screen fractions.
 */
using UnityEngine;

public class HealthText : MonoBehaviour {
	
	public float healthGui;
	public Color textColor;
	public float horizontalOffset = 0.0425f;
	public float verticalOffset = 0.075f;
	
	void Start(){
		gameObject.GetComponent<GUIText>().material.color = textColor;
	}
	
	void Update() {
		gameObject.GetComponent<GUIText>().text = ("Health : " + healthGui.ToString());
		// On a 1920x1080 screen, the defaults give an offset of 81.6 by 81 pixels.
		gameObject.GetComponent<GUIText>().pixelOffset = new Vector2(Screen.width*horizontalOffset,Screen.height*verticalOffset);
	}
}
