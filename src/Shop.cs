public class Shop {
	// Pays count*unitPrice and returns count; too few coins shows noCoins and returns 0.
	// Paying every last coin is allowed.
	public static int Buy(int count, int unitPrice){
		PlayerR player = PlayerRManager.player;
		int cost = count*unitPrice;
		if(player.coins < cost){
			ShowMessage.msg.showMsg(GameStringR.noCoins);
			return 0;
		}
		player.setCoins(player.coins-cost);
		if(CommonUI.commonUIScript) CommonUI.commonUIScript.UpdateCommon();
		return count;
	}
}
