using UnityEngine;

public class PropR {
	// The saved key is this prefix plus the prop's name.
	public const string PropCount = "Prop.count";

	public string name;
	public int price;
	public int power;
	public int count;
	public GameObject pref;

	public PropR(string name, int price, int power){
		this.name = name;
		this.price = price;
		this.power = power;
		count = PreviewLabs.PlayerPrefs.GetInt(PropCount+name, 0);
	}
	public int getCount(){
		return count;
	}
	public void setCount(int count, bool binit){
		// With binit true, only a missing key is written, so owned props are kept.
		if(binit && PreviewLabs.PlayerPrefs.HasKey(PropCount+name)){
			return;
		}
		this.count = count;
		PreviewLabs.PlayerPrefs.SetInt(PropCount+name, count);
		PreviewLabs.PlayerPrefs.Flush();
	}
	public int getPrice(){
		return price;
	}
	public int getPower(){
		return power;
	}
}
