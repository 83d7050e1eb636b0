// Stand-in for the ad services: no ad is ever shown, no reward is granted.
public class Ads {
	public static Ads ads = new Ads();
	public static bool bFirst = true, HasPlayedGame;
	public void hideAdmob() { }
}

public static class ChartboostAds {
	public static bool bShowing;
}

// Package names of the other games the exit dialog offers.
public static class AdsIds {
	public const string game1 = "org.example.game1", game2 = "org.example.game2";
}
