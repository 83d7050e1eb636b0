/*
 * Exposes the minimap marker group's RectTransform, fetched on first access and cached;
 * RequireComponent ensures the object has one.
 */
using UnityEngine;
/// <summary>
/// Map markers group.
/// </summary>
[RequireComponent(typeof(RectTransform))]
[AddComponentMenu("MiniMap/Marker Group")]
public class MarkerGroup : MonoBehaviour {

    private RectTransform _rectTransform;

    public RectTransform MarkerGroupRect
    {
        get
        {
            if (!this._rectTransform)
                this._rectTransform = this.GetComponent<RectTransform>();
            return _rectTransform;
        }
    }
}
