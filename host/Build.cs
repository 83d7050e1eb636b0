using UnityEngine;

// Blank scene pieces for the scene builders and tests: real components, placeholder art and clips.
public static class Build {
	static UIAtlas atlas;

	// One blank atlas shared by every sprite, kept across scenes.
	public static UIAtlas Atlas {
		get {
			if (atlas == null) {
				atlas = Add<UIAtlas>("Atlas");
				Object.DontDestroyOnLoad(atlas.gameObject);
			}
			return atlas;
		}
	}

	public static GameObject Go(string name, GameObject parent = null, string tag = null) {
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		if (tag != null) go.tag = tag;
		return go;
	}

	public static T Add<T>(string name, GameObject parent = null) where T : Component {
		return Go(name, parent).AddComponent<T>();
	}

	public static UILabel Label(GameObject parent, string name, string text = "") {
		UILabel label = Add<UILabel>(name, parent);
		label.text = text;
		return label;
	}

	public static UISprite Sprite(GameObject parent, string name, string spriteName = "") {
		UISprite sprite = Add<UISprite>(name, parent);
		sprite.spriteName = spriteName;
		sprite.atlas = Atlas;
		return sprite;
	}

	public static UISlider Slider(GameObject parent, string name, float value = 0f) {
		UISlider slider = Add<UISlider>(name, parent);
		slider.value = value;
		return slider;
	}

	// A button answered by BtnClick, which hands the click to the screen of the game state.
	public static GameObject Button(GameObject parent, string name) {
		GameObject go = Add<UIButton>(name, parent).gameObject;
		go.AddComponent<BtnClick>();
		return go;
	}

	// A button whose click calls receiver.OnClick.
	public static GameObject Button(GameObject parent, string name, MonoBehaviour receiver) {
		UIButton button = Add<UIButton>(name, parent);
		button.onClick.Add(new EventDelegate(receiver, "OnClick"));
		return button.gameObject;
	}

	public static AudioClip Clip(string name, float length = 1f) {
		return new AudioClip { name = name, length = length };
	}

	public static AudioClip[] Clips(string name, int n) {
		AudioClip[] clips = new AudioClip[n];
		for (int i = 0; i < n; i++) clips[i] = Clip(name + i);
		return clips;
	}

	public static TweenScale Tween(GameObject go) {
		return go.AddComponent<TweenScale>();
	}

	public static AlphaTween Fade(GameObject go) {
		AlphaTween fade = go.AddComponent<AlphaTween>();
		// The panel starts faded out.
		fade.panel = go.AddComponent<UIPanel>();
		fade.panel.alpha = 0f;
		fade.from = 0f;
		fade.to = 1f;
		fade.time = 0.3f;
		return fade;
	}
}
