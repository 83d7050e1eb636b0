/*
 * Holds the weapons loaded from the Weapons XML resource. It answers which gun is selected,
 * equipped, sniper or knife, and stores selections on PlayerRManager.player. The constructor
 * parses the XML, loads each weapon's saved values and marks weapons 4 and 0 active. The index
 * tables group weapon indices by type, and mainGunIndex decides whether equipping a gun fills the
 * main or the sub slot. SwitchWeapon also tells PlayerWeapons on the main camera's weapon object
 * to select the matching weapon.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
public class WeaponManagerR {
	bool bInit;
	/// <summary>
	/// Weapons in XML order, followed by three blank WeaponR entries. The position in this list is
	/// the gun index used by every method here.
	/// </summary>
	ArrayList weapons = new ArrayList();
	
	public static int[] wpAll = new int[]{0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19};
	public static int[] wpSniperIndex = new int[]{0,1,2,3,7 };
	public static int[] wpHandgunIndex = new int[]{ 9,10 };
	public static int[] wpShotgunIndex = new int[]{17,18 };
	public static int[] wpKnifeIndex = new int[]{55,45 };
	public static int[] wpRifleIndex = new int[]{0,1,6,7,8,13,14,15};
	public static int[] wpHeavyMachineGunIndex = new int[]{ 2,3,4,5,16};
	
	public static int[] mainGunIndex = new int[]{ 0,1,2,3,7};
	public static int[] subGunIndex = new int[]{ 4,5,6};
	
	public WeaponManagerR(){
		ParseWeaponsXml();
		// Parsing must come first, because initWeapon reads saved values under keys that include
		// the spriteName set while parsing.
		for( int i=0;i<weapons.Count;i++){
			((WeaponR)weapons[i]).initWeapon();
			Debug.Log(""+((WeaponR)weapons[i]).shootingInterval);
		}
		Debug.Log("Weapon Count:"+weapons.Count);
		// With binit false these two are saved as active on every construction, whatever was
		// stored before.
		GetWeapon(4).setActive(true,false);
		GetWeapon(0).setActive(true,false);
		InitWpRMB();
	}
	public void InitWpRMB(){
	}
	public string getPayItemName(GUNS gun){
		return null;
	}
	/// <summary>
	/// There is no bounds check; ArrayList throws for an index outside 0 to Count-1.
	/// </summary>
	public WeaponR GetWeapon(int wpIndex){
		return (WeaponR)weapons[wpIndex];
	}
	public WeaponR GetCurSelectWeapon(){
		return (WeaponR)weapons[PlayerRManager.player.curSelectedGun];
	}
	public void SetGunActive(GUNS gun){
		((WeaponR)weapons[(int)gun]).setActive(true,false);
	}
	public int getCurSelectedGun(){
		return PlayerRManager.player.curSelectedGun;
	}
	public int getCurSelectedMainGun(){
		return PlayerRManager.player.curSelectedMainGun;
	}
	public int getCurSelectedSubGun(){
		return PlayerRManager.player.curSelectedSubGun;
	}
	/// <summary>
	/// True when the index appears in wpSniperIndex, e.g. 7 gives true and 6 gives false. The loop
	/// scans every entry without stopping early.
	/// </summary>
	public bool isJuji(int gunIndex){
		bool judgement = false;
		for(int i = 0;i<wpSniperIndex.Length;i++){
			if( gunIndex == wpSniperIndex[i]){
				judgement = true;
			}
		}
		return judgement;
	}
	public bool isKnife(int gunIndex){
		bool judgement = false;
		for(int i = 0;i<wpKnifeIndex.Length;i++){
			if( gunIndex == wpKnifeIndex[i]){
				judgement = true;
			}
		}
		return judgement;
	}
	public bool isJujiCurSelectGun(){
		bool judgement = false;
		for(int i = 0;i<wpSniperIndex.Length;i++){
			if( PlayerRManager.player.curSelectedGun == wpSniperIndex[i]){
				judgement = true;
			}
		}
		return judgement;
	}
	/// <summary>
	/// If the sub slot already holds a sniper, nothing changes. Otherwise the first active weapon
	/// in wpSniperIndex order becomes the sub gun. If none is active, the slot is left as it is.
	/// </summary>
	public void EquipSniperWp(){
		if(isJuji(PlayerRManager.player.curSelectedSubGun)){
			return;
		}
		for(int i = 0;i<wpSniperIndex.Length;i++){
			WeaponR wp = (WeaponR)weapons[wpSniperIndex[i]];
			if( wp.active){
				PlayerRManager.player.setCurSelectedSubGun(wpSniperIndex[i]);
				break;
			}
		}
	}
	public void EquipKnifeWp(){
		if(isKnife(PlayerRManager.player.curSelectedSubGun)){
			return;
		}
		for(int i = 0;i<wpKnifeIndex.Length;i++){
			WeaponR wp = (WeaponR)weapons[wpKnifeIndex[i]];
			if( wp.active){
				PlayerRManager.player.setCurSelectedSubGun(wpKnifeIndex[i]);
				break;
			}
		}
	}
	/// <summary>
	/// This reads the player's main and sub slots through GameR.weaponManager rather than through
	/// this instance.
	/// </summary>
	public bool CheckCurGunEquiped(int gunIndex){
		if(GameR.weaponManager.getCurSelectedMainGun()==gunIndex || GameR.weaponManager.getCurSelectedSubGun()==gunIndex){
			return true;
		}
		return false;
	}
	/// <summary>
	/// Indices in mainGunIndex (0, 1, 2, 3, 7) go into the main slot and any other index into the
	/// sub slot. Either way the gun also becomes the current one.
	/// </summary>
	public void EquipeGun(int indexGun){
		if(CheckBMainGun(indexGun)){
			PlayerRManager.player.setCurSelectedMainGun(indexGun);
		}else{
			PlayerRManager.player.setCurSelectedSubGun(indexGun);
		}
		PlayerRManager.player.setCurSelectedGun(indexGun);
	}
	/// <summary>
	/// If the current gun is in neither slot, the main gun becomes current.
	/// </summary>
	public void EquipeCurSelectedGun(){
		if( PlayerRManager.player.curSelectedGun!=PlayerRManager.player.curSelectedSubGun
		   && PlayerRManager.player.curSelectedGun!=PlayerRManager.player.curSelectedMainGun){
			PlayerRManager.player.setCurSelectedGun(PlayerRManager.player.curSelectedMainGun);
		}
	}
	public void SwitchWeapon(int index){
		// PlayerWeapons counts from 1, so gun index goes in as index+1; index 8 is the grenade slot.
		PlayerRManager.player.setCurSelectedGun(index);
		PlayerWeapons playerWeapons = Camera.main.transform.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
		playerWeapons.StartCoroutine(playerWeapons.SelectWeapon(index+1));
	}
	public bool isMainGunCurSelectGun(){
		bool judgement = false;
		foreach(int ii in mainGunIndex){
			if(PlayerRManager.player.curSelectedGun == ii){
				judgement = true;
			}
		}
		return judgement;
	}
	public bool isSniper(int wpIndex){
		bool judgement = false;
		for(int i=0;i<wpSniperIndex.Length;i++){
			if(wpIndex == wpSniperIndex[i]){
				judgement = true;
			}
		}
		return judgement;
	}
	public bool CheckBMainGun(int gunindex){
		bool bMainGun = false;
		foreach(int index in mainGunIndex){
			if(index == gunindex){
				bMainGun = true;
			}
		}
		return bMainGun;
	}
	
	/// <summary>
	/// Each child of the root weapons element becomes one WeaponR, and its child elements are
	/// matched by tag name. Unknown tags are skipped. Clips and active are saved as defaults only
	/// when no key exists yet. The active tag's text is logged, not parsed, and the default saved
	/// is false.
	/// </summary>
	void ParseWeaponsXml(){
		TextAsset txtAsset = (TextAsset)Resources.Load("Weapons", typeof(TextAsset));
		XmlDocument XmlDoc = new XmlDocument();
		XmlDoc.LoadXml(txtAsset.text);
		XmlNode rootNode = XmlDoc.SelectSingleNode("weapons");
		XmlNodeList levels = rootNode.ChildNodes;
		foreach(XmlNode node in levels){
			WeaponR weapon = new WeaponR();
			XmlElement level = (XmlElement)node;
			XmlNodeList elements = level.ChildNodes;
			foreach(XmlNode n in elements){
				if("name".Equals(n.Name)){
					weapon.setName(n.InnerText);
				}else if("spriteName".Equals(n.Name)){
					weapon.setSpriteName(n.InnerText);
				}else if("initAttackPower".Equals(n.Name)){
					weapon.setInitAttackPower(float.Parse(n.InnerText));
				}else if("bulletsPerClip".Equals(n.Name)){
					weapon.setBulletsPerClip(int.Parse(n.InnerText));
				}else if("clipPrice".Equals(n.Name)){
					weapon.setClipPrice(int.Parse(n.InnerText));
				}else if("price".Equals(n.Name)){
					weapon.setPrice(int.Parse(n.InnerText));
				}else if("clips".Equals(n.Name)){
					weapon.setClips(int.Parse(n.InnerText),true);
				}else if("active".Equals(n.Name)){
					weapon.setActive( false,true);
					Debug.Log(n.InnerText);
				}else if("FRATES".Equals(n.Name)){
					weapon.setFRATES(float.Parse(n.InnerText));
				}else if("RELOAD".Equals(n.Name)){
					weapon.setRELOAD(float.Parse(n.InnerText));
				}
			}
			// The id attribute counts from 1, so id 8 gives index 7, a sniper. Weapons are still
			// appended in document order, so the list position follows the XML order and not the
			// id.
			int id = int.Parse(level.GetAttribute("id"))-1;
			weapon.bSniper = isSniper(id);
			weapons.Add(weapon);
		}
		// Three more empty weapons are appended after the parsed ones.
		weapons.Add(new WeaponR());
		weapons.Add(new WeaponR());
		weapons.Add(new WeaponR());
	}
	/// <summary>
	/// Prefabs are assigned by position: wpo[i] goes to weapon i. The array must therefore follow
	/// list order and be no longer than the list.
	/// </summary>
	public void SetWeaponsPref(GameObject[] wpo){
		for(int i = 0;i<wpo.Length;i++){
			WeaponR wp = GetWeapon(i);
			wp.setPref(wpo[i]);
		}
	}
}
