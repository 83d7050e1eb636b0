/*
 * Holds one weapon's settings from XML and its progress, saved through PreviewLabs.PlayerPrefs.
 * Each key is a prefix constant plus spriteName. Setters for saved values take binit. When binit
 * is true, the value is written only if no key exists yet, and the field is otherwise left
 * untouched. When binit is false, the field is set and saved. initWeapon reads the saved values
 * back into the fields, so it must run after spriteName is set.
 */
using UnityEngine;

public class WeaponR : Object {
	public const string WeaponBullet = "W.bullet";
	public const string WeaponAttackPower = "W.attackPower";
	public const string WeaponActive = "W.active";
	public const string WeaponClips = "W.clips";
	public const string WeaponLV = "W.LV";
	
	public float FRATES;
	public float RELOAD;
	public int LV;
	public string name;
	public string spriteName;
	public bool bSniper;
	public float initAttackPower;
	public int bulletsPerClip;
	public int clipPrice;
	public int priceTmp;
	/// <summary>
	/// The price is stored offset by 6789: setting 500 keeps -6289, and reading returns 500 again.
	/// </summary>
	public int price{
		get{return priceTmp+6789;}
		set{priceTmp = value-6789;}
	}
	public int rmb;
	public float shootingInterval;
	public int bullets;
	private float attackPower2;
  	/// <summary>
  	/// Power grows by a fifth of the base per level: base 10 at LV 3 gives 10 + 3/5.0*10 = 16.
  	/// </summary>
  	public float attackPower{
  		get{return attackPower2+LV/5.0f*attackPower2;}
  		set{attackPower2=value;}
  	}
	public bool active;
	public int clips;
	
	public GameObject pref;
	public string getName(){
		return name;
	}
	public void setName(string name){
		this.name = name;
	}
	public string  getSpriteName(){
		return spriteName;
	}
	public void setSpriteName(string spriteName){
		this.spriteName = spriteName;
	}
	public int  getBullets(){
		return bullets;
	}
	public void setBullets(int bullets,bool binit){
		// As a first-run default, the field changes only when the key is new. Otherwise the saved
		// value stays, and initWeapon loads it later.
		if(binit){
			if(!PreviewLabs.PlayerPrefs.HasKey(WeaponBullet+spriteName)){
				this.bullets = bullets;
				PreviewLabs.PlayerPrefs.SetInt(WeaponBullet+spriteName,bullets);
				PreviewLabs.PlayerPrefs.Flush();
			}
		}else{
			this.bullets = bullets;
			PreviewLabs.PlayerPrefs.SetInt(WeaponBullet+spriteName,bullets);
			PreviewLabs.PlayerPrefs.Flush();
		}
	}
	public int getBulletsPerClip(){
		return bulletsPerClip;
	}
	public void setBulletsPerClip(int bulletsPerClip){
		this.bulletsPerClip = bulletsPerClip;
	}
	public float getInitAttackPower(){
		return initAttackPower;
	}
	public void setInitAttackPower(float initAttackPower){
		this.initAttackPower = initAttackPower;
	}
	public int getClipPrice(){
		return clipPrice;
	}
	public void setClipPrice(int clipPrice){
		this.clipPrice = clipPrice;
	}
	public int getPrice(){
		return price;
	}
	public void setPrice(int price){
		this.price = price;
	}
	public bool isActive(){
		return active;
	}
	public void setActive(bool active,bool binit){
		if(binit){
			// Same first-run rule as setBullets: an existing saved active flag is kept and the
			// field is not changed here.
			if(!PreviewLabs.PlayerPrefs.HasKey(WeaponActive+spriteName)){
				this.active = active;
				PreviewLabs.PlayerPrefs.SetBool(WeaponActive+spriteName,active);
				PreviewLabs.PlayerPrefs.Flush();
			}
		}else{
			// Every explicit change is written and flushed to storage immediately.
			Debug.Log(""+WeaponActive+spriteName+active);
			this.active = active;
			PreviewLabs.PlayerPrefs.SetBool(WeaponActive+spriteName,active);
			PreviewLabs.PlayerPrefs.Flush();
		}
	}
	public int getClips(){
		return clips;
	}
	public void setClips(int clips,bool binit){
		if(binit){
			if(!PreviewLabs.PlayerPrefs.HasKey(WeaponClips+spriteName)){
				this.clips = clips;
				PreviewLabs.PlayerPrefs.SetInt(WeaponClips+spriteName,clips);
				PreviewLabs.PlayerPrefs.Flush();
			}
		}else{
			this.clips = clips;
			PreviewLabs.PlayerPrefs.SetInt(WeaponClips+spriteName,clips);
			PreviewLabs.PlayerPrefs.Flush();
		}
	}
	public float getFRATES(){
		return FRATES;
	}
	public void setFRATES(float fRATES){
		FRATES = fRATES;
	}
	public float getRELOAD(){
		return RELOAD;
	}
	public void setRELOAD(float rELOAD){
		RELOAD = rELOAD;
	}
	
	public int getLV () {
		return LV;
	}

	public void setLV (int lV,bool binit) {
		if(binit){
			if(!PreviewLabs.PlayerPrefs.HasKey(WeaponLV+spriteName)){
				LV = lV;
				PreviewLabs.PlayerPrefs.SetInt(WeaponLV+spriteName,lV);
				PreviewLabs.PlayerPrefs.Flush();
			}
		}else{
			LV = lV;
			PreviewLabs.PlayerPrefs.SetInt(WeaponLV+spriteName,lV);
			PreviewLabs.PlayerPrefs.Flush();
		}
	}
	
	public GameObject getPref(){
		return pref;
	}
	public void setPref(GameObject go){
		pref = go;
	}

	public void SetShootingInterval(float si ){
		shootingInterval = si;
	}
	public void SetRmb(int rb){
		rmb = rb;
	}
	/// <summary>
	/// The cost is 20% of price, truncated; a price of 1000 gives 200.
	/// </summary>
	public int UpgradeToLvNeedCoins(){
		return (int)(price *0.2f);
	}
	public void initWeapon(){
		// Missing keys fall back to 0 or false. The fields keep their XML defaults only where this
		// method does not overwrite them.
		bullets = PreviewLabs.PlayerPrefs.GetInt(WeaponBullet+spriteName,0);
		attackPower2 = PreviewLabs.PlayerPrefs.GetFloat(WeaponAttackPower+spriteName,0);
		// A missing or non-positive saved power falls back to the initAttackPower read from XML.
		if(attackPower2<=0){
			attackPower2 = initAttackPower;
		}
		active = PreviewLabs.PlayerPrefs.GetBool(WeaponActive+spriteName,false);
		clips = PreviewLabs.PlayerPrefs.GetInt(WeaponClips+spriteName,0);
		LV = PreviewLabs.PlayerPrefs.GetInt(WeaponLV+spriteName,0);
	}
}
