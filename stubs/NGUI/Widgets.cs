// Stand-in for the NGUI UI toolkit's widgets (UIWidget, UILabel, UISprite, UIAtlas, UIPanel): only the members the game calls.
using UnityEngine;

public class UIWidget : MonoBehaviour {
	public Color color = Color.white;
	public int width = 100;
	public int height = 50;
	public Vector2 localSize { get { return new Vector2(width, height); } }
}

public class UILabel : UIWidget {
	public string text = "";
}

public class UISprite : UIWidget {
	public string spriteName = "";
	public float fillAmount = 1f;
	public UIAtlas atlas;
}

public class UISpriteData {
	public int width = 100;
	public int height = 50;
}

// A blank atlas: every sprite name answers the same size.
public class UIAtlas : MonoBehaviour {
	public UISpriteData GetSprite(string name) { return new UISpriteData(); }
}

public class UIPanel : MonoBehaviour {
	public float alpha = 1f;
}
