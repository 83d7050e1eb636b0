using UnityEngine;

public class ShopUI : MonoBehaviour {
	public static ShopUI shopUIScript;
	public GameObject shopObj;
	// Each label is named by its prop's key with "Count" after it, e.g. "Armor0Count".
	public UILabel[] counts;

	void Awake(){
		shopUIScript=this;
		shopObj.SetActive(false);
	}
	public void ShopBtnResponse(){
		string btnname=BtnClick.btnname;
		// "Buy" and a prop key sells five of that prop.
		if(btnname.StartsWith("Buy")){
			PropR p=GetProp(btnname.Substring(3));
			int n=Shop.Buy(5,p.getPrice());
			if(n>0){
				p.setCount(p.getCount()+n,false);
				ShowCounts(counts);
				GameR.gameSoundRes.PlayBuyBullet();
			}
		}
	}
	public void ShowShop(bool bShow){
		shopObj.SetActive(bShow);
		if(bShow){
			ShowCounts(counts);
		}
	}
	// Keys: "Medical", "Decoy", or "Armor", "Gloves", "Grenades" with the list index.
	public static PropR GetProp(string key){
		PropManager pm=GameR.propManager;
		if(key.Equals("Medical")){
			return pm.getMedical();
		}else if(key.Equals("Decoy")){
			return pm.getDecoy();
		}
		int i=key[key.Length-1]-'0';
		if(key.StartsWith("Armor")){
			return pm.armors[i];
		}else if(key.StartsWith("Gloves")){
			return pm.gloves[i];
		}
		return pm.grenades[i];
	}
	public static void ShowCounts(UILabel[] labels){
		foreach(UILabel l in labels){
			l.text="X"+GetProp(l.name.Replace("Count",string.Empty)).getCount();
		}
	}
}
