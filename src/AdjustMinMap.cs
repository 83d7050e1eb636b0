/*
 * Sizes and places the minimap rect relative to a 480-pixel screen height, and exposes its
 * GameObject statically.
 */
using UnityEngine;

public class AdjustMinMap : MonoBehaviour {
	
	public RectTransform rect;
	
	public static GameObject minMap;
	
	void Awake(){
		minMap = gameObject;
		// Scale factor against a 480-pixel-high reference screen; e.g. 960 pixels gives 2, so the
		// map becomes 380x380 at y -420.
		float height = Screen.height / 480f;
		rect.anchoredPosition = new Vector2(-20,-210*height);
		rect.sizeDelta = new Vector2(190*height,190*height);
	}
	
	void Update() {
	}
}
