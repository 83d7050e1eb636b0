using UnityEngine;

public class NumericalZombieModeManager {
	public static int getEnemyCountUnBoss(int level){
		return 4+level*2;
	}
	// More hits taken, more coins: 10 plus 5 a hit, at most 50.
	public static int rewardCoins(int hitedCount){
		return Mathf.Min(10+5*hitedCount, 50);
	}
	public static int needCoinsUpgrade(int level){
		return 500*level;
	}
}
