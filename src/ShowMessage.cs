/*
 * Each showMsg replaces the text and restarts the hide timer, so a newer message gets its full
 * time; Awake starts hidden.
 */
using UnityEngine;

// A short message line, shown for 2 s.
public class ShowMessage : MonoBehaviour {
	public static ShowMessage msg;
	public UILabel msgLabel;

	void Awake () {
		msg = this;
		Hide();
	}

	public void showMsg (string s) {
		msgLabel.text = s;
		msgLabel.gameObject.SetActive(true);
		CancelInvoke("Hide");
		Invoke("Hide", 2f);
	}

	void Hide () {
		msgLabel.gameObject.SetActive(false);
	}
}
