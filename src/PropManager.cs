/*
 * Owns the game's props (a medkit, a decoy, and lists of armors, gloves and grenades) and tracks
 * which armor, gloves and grenade are selected. Each PropR reads its own saved count. The
 * constructor then seeds the starting counts and reads the three selected indexes from the prefs,
 * defaulting to the first entry of each list. Selecting saves the index and flushes at once.
 */
using System.Collections.Generic;

public class PropManager {
	public const string CurArmor = "Prop.curArmor";
	public const string CurGloves = "Prop.curGloves";
	public const string CurGrenades = "Prop.curGrenades";

	PropR medical = new PropR("Medkit", 100, 40);
	// Its pref is the thrown decoy, set by the map scene.
	PropR decoy = new PropR("Decoy", 150, 0);
	// Armor power is added to the blood, gloves power is the reach.
	public List<PropR> armors = new List<PropR>{
		new PropR("Light Armor", 300, 20), new PropR("Heavy Armor", 800, 50), new PropR("Titan Armor", 1500, 100)};
	public List<PropR> gloves = new List<PropR>{
		new PropR("Cloth Gloves", 200, 30), new PropR("Leather Gloves", 500, 40), new PropR("Steel Gloves", 1000, 60)};
	public List<PropR> grenades = new List<PropR>{
		new PropR("Grenade", 100, 100), new PropR("Fire Grenade", 200, 150)};
	int curArmor, curGloves, curGrenades;

	public PropManager(){
		// First-run stock is 2 medkits, 1 decoy and 3 of the first grenade; counts already saved
		// stay as they are.
		medical.setCount(2, true);
		decoy.setCount(1, true);
		grenades[0].setCount(3, true);
		curArmor = PreviewLabs.PlayerPrefs.GetInt(CurArmor, 0);
		curGloves = PreviewLabs.PlayerPrefs.GetInt(CurGloves, 0);
		curGrenades = PreviewLabs.PlayerPrefs.GetInt(CurGrenades, 0);
	}
	public PropR getMedical(){
		return medical;
	}
	public PropR getDecoy(){
		return decoy;
	}
	public PropR getCurSelectedArmor(){
		// The saved index must lie within the list, because setCurSelectedArmor stores whatever
		// int it is given.
		return armors[curArmor];
	}
	public PropR getCurSelectedGloves(){
		return gloves[curGloves];
	}
	public PropR getCurSelectedGrenades(){
		return grenades[curGrenades];
	}
	public int getCurSelectedArmorCount(){
		return armors[curArmor].getCount();
	}
	public int getCurSelectedGlovesCount(){
		return gloves[curGloves].getCount();
	}
	int Select(string key, int i){
		PreviewLabs.PlayerPrefs.SetInt(key, i);
		PreviewLabs.PlayerPrefs.Flush();
		return i;
	}
	public void setCurSelectedArmor(int i){
		curArmor = Select(CurArmor, i);
	}
	public void setCurSelectedGloves(int i){
		curGloves = Select(CurGloves, i);
	}
	public void setCurSelectedGrenades(int i){
		curGrenades = Select(CurGrenades, i);
	}
}
