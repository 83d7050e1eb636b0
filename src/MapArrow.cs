/*
 * Turns the minimap arrow by setting its RectTransform's world rotation to a given quaternion.
 */
using UnityEngine;

/// <summary>
/// Map arrow script which rotates the arrow image.
/// </summary>
[AddComponentMenu("MiniMap/Map arrow")]
public class MapArrow : MonoBehaviour {
    private RectTransform _arrowRect;

    public RectTransform ArrowRect
    {
        get
        {
			// The RectTransform is looked up on first access and cached; if it is missing, the
			// error is logged on every access and null is returned.
			if(!_arrowRect)
            {
                _arrowRect = this.GetComponent<RectTransform>();
                if (!_arrowRect)
                    Debug.LogError("RectTransform not found. MapArrow script must by attached to an Image.");
            }
            return _arrowRect;
        }
    }

    public void rotate(Quaternion quat)
    {
        this.ArrowRect.rotation = quat;
    }
}
