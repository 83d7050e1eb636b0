// Stand-in for the NGUI UI toolkit's controls (UISlider, UIGrid, UIScrollView, TweenScale, UIButton, EventDelegate): only the members the game calls.
using System.Collections.Generic;
using UnityEngine;

public class UISlider : MonoBehaviour {
	public float value;
	// The older name of value.
	public float sliderValue { get { return value; } set { this.value = value; } }
}

public class UIGrid : MonoBehaviour {
	public void Reposition() { }
}

public class UIScrollView : MonoBehaviour {
	public void ResetPosition() { }
}

// Jumps to the end scale at once.
public class TweenScale : MonoBehaviour {
	public Vector3 from = Vector3.one, to = Vector3.one;
	public void ResetToBeginning() { transform.localScale = from; }
	public void Play() { transform.localScale = to; }
}

public class UIButton : MonoBehaviour {
	// The button being clicked, while its click is handled.
	public static UIButton current;
	public List<EventDelegate> onClick = new List<EventDelegate>();
}

// Calls a named method of one script.
public class EventDelegate {
	MonoBehaviour target;
	string method;
	public EventDelegate(MonoBehaviour target, string method) { this.target = target; this.method = method; }
	public static void Execute(List<EventDelegate> list) {
		foreach (EventDelegate d in list)
			d.target.GetType().GetMethod(d.method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Invoke(d.target, null);
	}
}
