using UnityEngine;

public class AESWComm : MonoBehaviour {
	public static AESWComm aeswComm;
	public GameObject aeswObj;
	public GameObject commonObj;
	// Tab sprites in the order of the tab names "0Weapon", "1Equip", "2Shop", "3Nature".
	public UISprite[] tabs;
	static GameState[] tabStates={GameState.WEAPON,GameState.EQUIP,GameState.SHOP2,GameState.Attribute};

	void Awake(){
		aeswComm=this;
		aeswObj.SetActive(false);
	}
	public void AESWCommBtnResponse(){
		string btnname=BtnClick.btnname;
		if(btnname.Equals("0Weapon") || btnname.Equals("1Equip") || btnname.Equals("2Shop") || btnname.Equals("3Nature")){
			ShowCommBtn(btnname);
		}else if(btnname.Equals("Close")){
			ShowAESWComm(false);
			commonObj.SetActive(false);
			MenuFps1.menuScript.ShowMenu(true);
		}
	}
	// Opens on the weapon tab; hiding leaves the top bar, which the begin flow goes on showing.
	public void ShowAESWComm(bool bShow){
		aeswObj.SetActive(bShow);
		if(bShow){
			commonObj.SetActive(true);
			ShowCommBtn("0Weapon");
		}else{
			ShowTab(-1);
		}
	}
	// Marks the named tab and shows its screen, refreshed, in its state.
	public void ShowCommBtn(string name){
		int index=name[0]-'0';
		ShowTab(index);
		GameR.SetGameState(tabStates[index]);
	}
	void ShowTab(int index){
		for(int i=0;i<tabs.Length;i++){
			tabs[i].color=i==index?Color.green:Color.white;
		}
		WeaponUI.weaponUIScript.ShowWeapon(index==0);
		EquipUI.equipUIScript.ShowEquip(index==1);
		ShopUI.shopUIScript.ShowShop(index==2);
		AttributeUI.attributeUIScript.ShowAttribute(index==3);
	}
}
