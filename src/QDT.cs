/*
 * Awake registers the one instance in qdt and hides all three marks. Each Show method fills its
 * widget, shows it and restarts only its own hide timer, so a new hit before the timer ends keeps
 * that mark up longer instead of hiding it early.
 */
using UnityEngine;

// Hit feedback over the sight: enemy health, headshot mark and coins won, each shown for 1.5 s.
public class QDT : MonoBehaviour {
	public static QDT qdt;
	public UISlider enemyBlood;
	public GameObject headShot;
	public UILabel coins;
	const float showTime = 1.5f;

	void Awake () {
		qdt = this;
		HideBlood();
		HideHeadShot();
		HideCoins();
	}

	public void showEnemyBlood (float v) {
		enemyBlood.value = v;
		enemyBlood.gameObject.SetActive(true);
		CancelInvoke("HideBlood");
		Invoke("HideBlood", showTime);
	}
	public void ShowHeadShot () {
		headShot.SetActive(true);
		CancelInvoke("HideHeadShot");
		Invoke("HideHeadShot", showTime);
	}
	public void ShowCoins (int c) {
		coins.text = "+" + c;
		coins.gameObject.SetActive(true);
		CancelInvoke("HideCoins");
		Invoke("HideCoins", showTime);
	}

	void HideBlood () {
		enemyBlood.gameObject.SetActive(false);
	}
	void HideHeadShot () {
		headShot.SetActive(false);
	}
	void HideCoins () {
		coins.gameObject.SetActive(false);
	}
}
