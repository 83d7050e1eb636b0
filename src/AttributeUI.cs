/*
 * Singleton attribute panel, hidden on wake: ShowAttribute toggles it and writes "LV" plus the
 * player's level, and its Upgrade button opens the upgrade screen.
 */
using UnityEngine;

public class AttributeUI : MonoBehaviour {
	public static AttributeUI attributeUIScript;
	public GameObject attributeObj;
	public UILabel level;

	void Awake(){
		attributeUIScript=this;
		attributeObj.SetActive(false);
	}
	public void AttributeBtnResponse(){
		if(BtnClick.btnname.Equals("Upgrade")){
			UpgradeUI.upgradeUIScript.ShowUpgrade(true);
		}
	}
	public void ShowAttribute(bool bShow){
		attributeObj.SetActive(bShow);
		level.text="LV"+PlayerRManager.player.level;
	}
}
