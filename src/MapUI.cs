using UnityEngine;

public class MapUI : MonoBehaviour {
	public static MapUI mapScript;
	public GameObject mapObj;
	// Map buttons' sprites, "Map1" first; the chosen map is green.
	public UISprite[] maps;

	void Awake(){
		mapScript=this;
		mapObj.SetActive(false);
	}
	public void MapBtnResponse(){
		string btnname=BtnClick.btnname;
		if(btnname.StartsWith("Map")){
			GameR.mapManager.setCurMapIndex(int.Parse(btnname.Substring(3)));
			ShowMap(true);
		}else if(btnname.Equals("Close")){
			ShowMap(false);
			RecommandEquiped.recommandEquipedScript.ShowRecommandEquiped(true);
		}
	}
	public void ShowMap(bool bShow){
		if(bShow){
			GameR.SetGameState(GameState.MAP);
			for(int i=0;i<maps.Length;i++){
				maps[i].color=i+1==GameR.mapManager.GetCurMapIndex()?Color.green:Color.white;
			}
		}
		mapObj.SetActive(bShow);
	}
	// The pre-battle offer comes next; its close loads the chosen map.
	public void StartGame(){
		UpgradeTjUI.upgradeTjUIScript.ShowUpgradeTj(true);
	}
}
