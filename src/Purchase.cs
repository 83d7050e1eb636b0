using UnityEngine;

public class Purchase : MonoBehaviour {
	public void PayItemByAds(string coins){
		try{
			// A coin string that int.Parse rejects is swallowed and grants nothing.
			PlayerRManager.player.setCoins(PlayerRManager.player.coins+int.Parse(coins));
		}catch{
			
		}
	}

	public void PayItem(string payitem){
		// A redeemed good is "coins" and its amount.
		if(payitem.StartsWith("coins")){
			PayItemByAds(payitem.Substring(5));
		}
	}
}
