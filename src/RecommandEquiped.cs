/*
 * Panel naming the selected main and sub gun. Showing it sets the RECOMMANDEQUIPED state and
 * copies both guns' names and sprites from the weapon manager. Its Close button hides it and opens
 * the AESWComm screen; hiding leaves the game state as it is.
 */
using UnityEngine;

public class RecommandEquiped : MonoBehaviour {
	public static RecommandEquiped recommandEquipedScript;
	public GameObject recommandObj;
	public UILabel mainGunName;
	public UISprite mainGunSprite;
	public UILabel subGunName;
	public UISprite subGunSprite;

	void Awake(){
		recommandEquipedScript=this;
		recommandObj.SetActive(false);
	}
	public void RecommandEquipedResponse(){
		if(BtnClick.btnname.Equals("Close")){
			ShowRecommandEquiped(false);
			AESWComm.aeswComm.ShowAESWComm(true);
		}
	}
	// Shows the guns the round starts with.
	public void ShowRecommandEquiped(bool bShow){
		if(bShow){
			GameR.SetGameState(GameState.RECOMMANDEQUIPED);
			WeaponR main=GameR.weaponManager.GetWeapon(GameR.weaponManager.getCurSelectedMainGun());
			WeaponR sub=GameR.weaponManager.GetWeapon(GameR.weaponManager.getCurSelectedSubGun());
			mainGunName.text=main.name;
			mainGunSprite.spriteName=main.spriteName;
			subGunName.text=sub.name;
			subGunSprite.spriteName=sub.spriteName;
		}
		recommandObj.SetActive(bShow);
	}
}
