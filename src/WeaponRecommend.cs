public class WeaponRecommend {
	// The first locked weapon of the weapon screen, or -1 when all are unlocked.
	public static int getRecommendWeaponIndex(){
		foreach(int i in WeaponManagerR.wpAll){
			if(!GameR.weaponManager.GetWeapon(i).active){
				return i;
			}
		}
		return -1;
	}
}
