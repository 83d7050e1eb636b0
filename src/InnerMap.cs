/*
 * Reports the radius of the circular minimap as the smaller half-extent of this Image's
 * RectTransform, which is fetched on first use and cached.
 */
using UnityEngine;

/// <summary>
/// Inner map script attached to the circle map center.<br />
/// Calculate the map radius.
/// </summary>
[AddComponentMenu("MiniMap/Inner map")]
[RequireComponent(typeof(UnityEngine.UI.Image))]
public class InnerMap : MonoBehaviour {

    private RectTransform _innerMapRect;

    public RectTransform InnerMapRect
    {
        get
        {
			if(!_innerMapRect)
                _innerMapRect = this.GetComponent<RectTransform>();
            return _innerMapRect;
        }
    }

    public float getMapRadius()
    {
        Vector3[] inner_corners = new Vector3[4];
        InnerMapRect.GetLocalCorners(inner_corners);

        float radius;

        // Corner 0 is the bottom-left corner relative to the pivot, so with a centered pivot a
        // 200x150 rect gives |x| 100 and |y| 75, and the radius is 75.
        if (Mathf.Abs(inner_corners[0].x) < Mathf.Abs(inner_corners[0].y))
            radius = Mathf.Abs(inner_corners[0].x);
        else
            radius = Mathf.Abs(inner_corners[0].y);

        return radius;
    }
}
