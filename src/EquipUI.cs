/*
 * Equip screen. A prop button equips that prop as the current armor, gloves or grenades, but only
 * if at least one is owned. The panel then redraws with the shop's counts and colours every
 * equipped prop green.
 */
using UnityEngine;

public class EquipUI : MonoBehaviour {
	public static EquipUI equipUIScript;
	public GameObject equipObj;
	// Labels named as in ShopUI, e.g. "Gloves1Count"; the equipped ones are green.
	public UILabel[] counts;

	void Awake(){
		equipUIScript=this;
		equipObj.SetActive(false);
	}
	public void EuipeBtnResponse(){
		string btnname=BtnClick.btnname;
		if(!btnname.StartsWith("Armor") && !btnname.StartsWith("Gloves") && !btnname.StartsWith("Grenades")){
			return;
		}
		// Only an owned prop can be equipped; the shop sells them.
		if(ShopUI.GetProp(btnname).getCount()<=0){
			return;
		}
		// The slot comes from the name's last character, e.g. "Gloves2" gives '2' - '0' = 2.
		int i=btnname[btnname.Length-1]-'0';
		if(btnname.StartsWith("Armor")){
			GameR.propManager.setCurSelectedArmor(i);
		}else if(btnname.StartsWith("Gloves")){
			GameR.propManager.setCurSelectedGloves(i);
		}else{
			GameR.propManager.setCurSelectedGrenades(i);
		}
		ShowEquip(true);
		GameR.gameSoundRes.PlayEquip();
	}
	public void ShowEquip(bool bShow){
		equipObj.SetActive(bShow);
		if(bShow){
			ShopUI.ShowCounts(counts);
			PropManager pm=GameR.propManager;
			foreach(UILabel l in counts){
				// Dropping "Count" maps a label back to its prop, e.g. "Armor1Count" to "Armor1".
				PropR p=ShopUI.GetProp(l.name.Replace("Count",string.Empty));
				l.color=p==pm.getCurSelectedArmor() || p==pm.getCurSelectedGloves() || p==pm.getCurSelectedGrenades()?Color.green:Color.white;
			}
		}
	}
}
