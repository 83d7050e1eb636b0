/*
 * Holds the enemy count and AI setting panel. It hides the panel at start and registers the static
 * instance that BtnClick uses for QAICOUNTSETTING clicks.
 */
using UnityEngine;

public class GCountAndAiUI : MonoBehaviour {

	public static GCountAndAiUI gCountAndAiUI;

	public GameObject settingGCAIUI;
	public UILabel eCount;
	public UISlider eAiSlider;
	public TweenScale ts;

	private GameState preState;

	// Use this for initialization
	void Start () {
		settingGCAIUI.SetActive(false);
		gCountAndAiUI = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ResponseShowQAiCountSettingBtn() {

	}

	public void ShowQAiCountSetting(bool bShow) {
		if (bShow) {
		} else {
			// Only a false argument has an effect here: it hides the panel.
			settingGCAIUI.SetActive(false);
		}
	}
}
