/*
 * Runs the weapon shop screen. A type tab selects one of WeaponManagerR's index arrays,
 * ShowWeaponList builds one scrolling row per weapon, and ShowWpProperties fills the detail pane
 * for the selected row. Every button goes through WeaponBtnResponse, which reads the clicked name
 * from BtnClick.btnname. Depending on the name, it selects a row, equips, unlocks, levels up, buys
 * clips or switches tabs. UpgradeBtnClick holds the static press flag that both upgrade panels
 * poll each frame.
 */
using UnityEngine;
using System.Collections;
using PreviewLabs;
using System;

public class WeaponUI : MonoBehaviour {
	public static WeaponUI weaponUIScript;

	public GameObject weaponObj;
	public Transform wpParent;
	public Transform weapon;
	
	public UIGrid uiGrid;
	public UIScrollView uiScrollView;
	/// <summary>
	/// A position in wpArray, not a weapon id; wpArray[curSelectedGun] gives the id passed to the
	/// weapon manager.
	/// </summary>
	private int curSelectedGun;
	
	public QWPType qwpType;
	public int[] wpArray;


	public UILabel damage;
	public UILabel wpName;
	public UILabel fRate;
	public UILabel reload;
	public UILabel clipCapacity;
	public UILabel clipSize;
	
	public UILabel unlockPrice;
	public UILabel unlockYuan;

	public GameObject equipBtn;
	public GameObject equip;
	
	public GameObject[] lvs;
	public UILabel upgradeTo;
	public UILabel upgradePrice;
	public UILabel maxedLv;
	
	public UISprite selectedWp;
	private float wpScaleX;
	private float wpScaleY;
	public UISprite[] wpTypeSprites ;
	
	public Transform upgradeEf;

	/// <summary>
	/// Row instances from the last ShowWeaponList, destroyed and rebuilt on each call.
	/// </summary>
	private ArrayList wpInsArray=new ArrayList();

	public UISlider attackSlider;

	
	void Awake(){
		weaponUIScript=this;
		wpScaleX = selectedWp.localSize.x / selectedWp.atlas.GetSprite("ak47_gold").width;
        wpScaleY = selectedWp.localSize.y / selectedWp.atlas.GetSprite("ak47_gold").height;
	}

	void Update () {
	}
	
	public void WeaponBtnResponse(){
		string btnName=BtnClick.btnname;
		// Rows are named "Weapon"+i by ShowWeaponList, so the suffix is the row position; the
		// chosen row turns green and the rest white.
		if(btnName.StartsWith("Weapon")){
			int index=int.Parse(btnName.Replace("Weapon", string.Empty));
			for(int i=0;i<wpInsArray.Count;i++){
				UnityEngine.Transform tr=wpInsArray[i] as Transform;
				UISprite sp=tr.GetComponent<UISprite>();
				if(i==index){
					sp.color=Color.green;
				}else{
					sp.color=Color.white;
				}
			}
			curSelectedGun=index;	
			ShowWpProperties();	
		}else if(btnName.Equals("Equip")){
			GameR.weaponManager.EquipeGun(wpArray[curSelectedGun]);
			ShowWpProperties();
			GameR.gameSoundRes.PlayEquip();
		}else if(btnName.Equals("UnLockGold")){
			WeaponR curWp=GameR.weaponManager.GetWeapon(wpArray[curSelectedGun]);
			if(Shop.Buy(1, curWp.price)>0){
				curWp.setActive(true,false);
				UnlockWeaponSuccess();
			}
		}else if(btnName.Equals("Upgrade")){
			WeaponR curWp=GameR.weaponManager.GetWeapon(wpArray[curSelectedGun]);
			// Weapons top out at level 5. Each level costs a fifth of the price, truncated to int:
			// price 1500 costs 300.
			if(curWp.LV>=5){
				ShowMessage.msg.showMsg(GameStringR.maxedLevel);
			}else{
				int result=Shop.Buy(1, (int)(curWp.price*0.2f));
				if(result>0){
					curWp.setLV(curWp.LV+1,false);
					ShowWpProperties();
					// The effect is spawned under the shop object at its local origin with unit
					// scale.
					Transform ptf=(Transform)Instantiate(upgradeEf);
					ptf.parent=weaponObj.transform;
					ptf.localPosition=Vector3.zero;
					Vector3 scl;
					scl.x=scl.y=scl.z=1;
					ptf.localScale=scl;
					GameR.gameSoundRes.PlayUpgrade();
				}
			}			
		}else if(btnName.Equals("ClipSprite")){
			WeaponR curWp=GameR.weaponManager.GetWeapon(wpArray[curSelectedGun]);
			// Clips can only be bought for unlocked weapons; the Shop.Buy result is added to the
			// clip count.
			if(!curWp.active){
				ShowMessage.msg.showMsg(GameStringR.cantBuyBullet);
				return ;
			}
			int needCoins=curWp.getClipPrice();
			int ret=Shop.Buy(5, needCoins);
			if(ret>0){
				curWp.setClips(curWp.clips+ret,false);
				ShowWpProperties();
				GameR.gameSoundRes.PlayBuyBullet();
			}
		}else if(btnName.Equals("0All")){
			curSelectedGun=0;
			qwpType=QWPType.ALLWP;
			ShowWeaponList();
			ShowWpProperties();
			SelectTypeBtn((int)qwpType);
		}else if(btnName.Equals("1HeavyWeapon")){
			curSelectedGun=0;
			qwpType=QWPType.HeavyMachineGun;
			ShowWeaponList();
			ShowWpProperties();
			SelectTypeBtn((int)qwpType);
		}else if(btnName.Equals("2Pace")){
			curSelectedGun=0;
			qwpType=QWPType.RIFLEWP;
			ShowWeaponList();
			ShowWpProperties();
			SelectTypeBtn((int)qwpType);
		}else if(btnName.Equals("3Scatter")){
			curSelectedGun=0;
			qwpType=QWPType.SHOTGUN;
			ShowWeaponList();
			ShowWpProperties();
			SelectTypeBtn((int)qwpType);
		}else if(btnName.Equals("4Snipe")){
			curSelectedGun=0;
			qwpType=QWPType.SNIPERWP;
			ShowWeaponList();
			ShowWpProperties();
			SelectTypeBtn((int)qwpType);
		}else if(btnName.Equals("5HandGun")){
			curSelectedGun=0;
			qwpType=QWPType.HANDGUN;
			ShowWeaponList();
			ShowWpProperties();
			SelectTypeBtn((int)qwpType);
		}else if(btnName.Equals("6MainGun")){
			curSelectedGun=0;
			qwpType=QWPType.MAINGUN;		
			ShowWeaponList();
			ShowWpProperties();
			SelectTypeBtn((int)qwpType);
		}else if(btnName.Equals("7SubGun")){
			curSelectedGun=0;
			qwpType=QWPType.SUBGUN;		
			ShowWeaponList();
			ShowWpProperties();
			SelectTypeBtn((int)qwpType);
		}
			

	}
	
	/// <summary>
	/// Keeps the current type and row, unlike the QWPType overload, which starts at row 0.
	/// </summary>
	public void ShowWeapon(bool bShow){
		if(bShow){
			weaponObj.SetActive(true);
			ShowWeaponList();
			ShowWpProperties();
			SelectTypeBtn((int)qwpType);
		}else{
			weaponObj.SetActive(false);
		}
	}

	public void ShowWeapon(QWPType qType){
		curSelectedGun=0;
		qwpType=qType;
		weaponObj.SetActive(true);
		ShowWeaponList();
		ShowWpProperties();
		SelectTypeBtn((int)qType);
	}
	
	private void ShowWeaponList(){
		// The template row is hidden and cloned; each clone sits 76 units below the one before.
		weapon.gameObject.SetActive(false);
		foreach(UnityEngine.Transform wt in wpInsArray){
			GameObject.DestroyObject(wt.gameObject);
		}
		wpInsArray.Clear();
		
		SwitchWpArray();
		// ShowWpProperties reads wpArray[curSelectedGun], so the chosen array needs at least one
		// entry.
		for(int i=0;i<wpArray.Length;i++){
			Transform ts=Instantiate(weapon,weapon.position,weapon.rotation) as Transform;
			ts.parent=wpParent;
			Vector3 ps=weapon.localPosition;
			ps.y-=i*76;
			ts.localPosition=ps;
			ts.localScale=weapon.localScale;
			UISprite gsp=ts.FindChild("GunSprite").GetComponent<UISprite>();
			gsp.spriteName=GameR.weaponManager.GetWeapon(wpArray[i]).spriteName;
			UISprite sp=ts.GetComponent<UISprite>();
			if(curSelectedGun==i){
				sp.color=Color.green;
			}else{
				sp.color=Color.white;
			}
			ts.gameObject.SetActive(true);
			ts.name="Weapon"+i;
			wpInsArray.Add(ts);
		}
		uiScrollView.ResetPosition();

	}
	
	/// <summary>
	/// Points wpArray at the shared static array for the type, not a copy; a type with no case
	/// keeps the previous array.
	/// </summary>
	public void SwitchWpArray(){
		switch(qwpType){
		case QWPType.ALLWP:
			wpArray=WeaponManagerR.wpAll;break;
		case QWPType.HeavyMachineGun:
			wpArray=WeaponManagerR.wpHeavyMachineGunIndex;break;
		case QWPType.MAINGUN:
			wpArray=WeaponManagerR.mainGunIndex;break;
		case QWPType.RIFLEWP:
			wpArray=WeaponManagerR.wpRifleIndex;break;
		case QWPType.SHOTGUN:
			wpArray=WeaponManagerR.wpShotgunIndex;break;
		case QWPType.HANDGUN:
			wpArray=WeaponManagerR.wpHandgunIndex;break;
		case QWPType.SNIPERWP:
			wpArray=WeaponManagerR.wpSniperIndex;break;
		case QWPType.SUBGUN:
			wpArray=WeaponManagerR.subGunIndex;break;
		}
	}

	
	private void SelectTypeBtn(int typeIndex){
		for(int i=0;i<wpTypeSprites.Length;i++){
			if(i==typeIndex){
				wpTypeSprites[i].color=Color.green;
			}else{
				wpTypeSprites[i].color=Color.white;
			}
		}
	}

	
	public void ShowWpProperties(){
		WeaponR curWp=GameR.weaponManager.GetWeapon(wpArray[curSelectedGun]);
		

		damage.text=""+curWp.attackPower;
		wpName.text=curWp.name;
		fRate.text=""+curWp.FRATES;
		reload.text=""+curWp.RELOAD;
		clipCapacity.text=""+curWp.bulletsPerClip;
		clipSize.text=""+curWp.clips;


		// For an unlocked weapon, the unlock group is hidden and the equip state and upgrade group
		// are shown, or the maxed label at level 5. For a locked weapon, the unlock group shows
		// the pay-item label when the weapon has a pay item name, and its coin price otherwise.
		if(curWp.active){
			unlockYuan.gameObject.transform.parent.gameObject.SetActive(false);
			
			if(GameR.weaponManager.CheckCurGunEquiped(wpArray[curSelectedGun])){
				equip.SetActive(true);
				equipBtn.SetActive(false);
			}else{
				equip.SetActive(false);
				equipBtn.SetActive(true);
			}
			
			upgradeTo.gameObject.transform.parent.gameObject.SetActive(true);
			if(curWp.LV>=5){
				upgradeTo.gameObject.SetActive(false);
				upgradePrice.gameObject.SetActive(false);
				maxedLv.gameObject.SetActive(true);
			}else{
				upgradeTo.gameObject.SetActive(true);
				upgradePrice.gameObject.SetActive(true);
				maxedLv.gameObject.SetActive(false);
				upgradeTo.text=GameStringR.upgradeLv.Replace("$",""+(curWp.LV+1));
				upgradePrice.text=""+curWp.price*0.2f;
			}
		}else{
			unlockYuan.gameObject.transform.parent.gameObject.SetActive(true);
			if(GameR.weaponManager.getPayItemName((GUNS)wpArray[curSelectedGun])!=null){
				unlockPrice.gameObject.transform.parent.gameObject.SetActive(false);
				unlockYuan.gameObject.SetActive(true);
			}else{
				unlockPrice.text=""+curWp.price;
				unlockPrice.gameObject.transform.parent.gameObject.SetActive(true);
				unlockYuan.gameObject.SetActive(false);
			}
			equip.SetActive(false);
			equipBtn.SetActive(false);
			upgradeTo.gameObject.transform.parent.gameObject.SetActive(false);
		}
		
		// Lights the first LV of five level pips, so lvs needs at least five entries.
		for(int i=0;i<5;i++){
			if(i<curWp.LV){
				lvs[i].SetActive(true);
			}else{
				lvs[i].SetActive(false);
			}
		}

        selectedWp.spriteName = curWp.spriteName;
        selectedWp.width = (int)(wpScaleX * selectedWp.atlas.GetSprite(selectedWp.spriteName).width);
        selectedWp.height = (int)(wpScaleY * selectedWp.atlas.GetSprite(selectedWp.spriteName).height);

		// The attack bar grows 0.2 per level from 0.2: level 0 shows 0.2, level 3 shows 0.8.
		attackSlider.value=curWp.LV*0.2f+0.2f;

	}
	
	public void UnlockWeaponSuccess(){
		ShowWpProperties();
		GameSoundResR.gameSoundRes.PlayUnlock();
		CommonUI.commonUIScript.UpdateCommon();
	}
	
	void OnDestroy(){
		// Cleared so the static reference does not point at a destroyed screen.
		weaponUIScript=null;
		print("Weapon UI Destroy");
	}

}

public class UpgradeBtnClick : MonoBehaviour {

	/// <summary>
	/// Static, so one flag serves every button instance and both upgrade panels; each panel also
	/// checks its own game state.
	/// </summary>
	public static bool bUpgradeBtnPressed=false;
	void Start () {
	}
	/// <summary>
	/// True from press to release; a click also clears it.
	/// </summary>
	public void OnPress(bool isPressed){
		if (isPressed) {
			bUpgradeBtnPressed=true;
		}else{
			bUpgradeBtnPressed=false;
		}
	}
	
	public void OnClick(){
		bUpgradeBtnPressed=false;
	}
}
