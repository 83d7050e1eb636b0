/*
 * Forwards game requests (rating, sharing, more games, exit dialog, downloads, leaderboards,
 * achievements, quests) to Java methods on the Android activity that hosts the Unity player. Each
 * forwarding method first returns silently while ChartboostAds.bShowing is true. It then fetches
 * UnityPlayer.currentActivity and calls a Java method by name, with any numbers turned into
 * decimal strings. IsOriginalPackage only reads the activity's package name and skips the ad
 * check.
 */
using System;
using UnityEngine;

public class U3dCallAndroid
{
    public static GameObject payObj;
    public static string payRetMethod;
    public static bool bOK = true;
    public static string message = string.Empty;

    /// <summary>
    /// IsOriginalPackage
    /// java
    /// </summary>
    public static bool IsOriginalPackage()
    {
        // The Java class name and the currentActivity static field come from the Unity Android
        // runtime, so these calls only work in an Android player build.
        AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
        string packageName = androidJavaObject.Call<string>("getPackageName", new object[0]);
        // The result is true only when the package name exactly matches this literal, with case
        // counted.
        return "com.sniper.shooting.fury.shooter".Equals(packageName);
    }

    /// <summary>
    /// ShowMoreGames
    /// java
    /// </summary>
    public static void ShowMoreGames()
    {
        // Only this flag is checked; the Java call is made whenever no ad is showing.
        if (ChartboostAds.bShowing)
            return;
        AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = jo.GetStatic<AndroidJavaObject>("currentActivity");
        // The Java activity must define an instance method with this exact name, since the call is
        // looked up by name at runtime.
        activity.Call("ShowMoreGames");
    }
    /// <summary>
    /// rateGame
    /// java
    /// </summary>
    public static void rateGame()
    {
        if (ChartboostAds.bShowing)
            return;
        AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = jo.GetStatic<AndroidJavaObject>("currentActivity");
        // The Java method name is RateGame, which differs from the C# method name rateGame.
        activity.Call("RateGame");
    }

    /// <summary>
    /// showRateGame
    /// java
    /// </summary>
    public static void showRateGame()
    {
        if (ChartboostAds.bShowing)
            return;
        // Only the Windows editor is excluded here; on any other platform the code goes on to the
        // Java call.
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            return;
        }
        AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = jo.GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call("showRateGame");
    }

    /// <summary>
    /// ShareOther
    /// java
    /// </summary>
    public static void ShareOther()
    {
        if (ChartboostAds.bShowing)
            return;
        AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = jo.GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call("ShareOther");
    }

    /// <summary>
    /// ExitDialog
    /// java
    /// </summary>
    public static void OpenExitDialog()
    {
        if (ChartboostAds.bShowing)
            return;
        AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = jo.GetStatic<AndroidJavaObject>("currentActivity");
        activity.Call("OpenExitAds");
    }
    /// <summary>
    /// OpenDownload
    /// java
    /// </summary>
    public static void OpenDownload(string pName)
    {
        if (ChartboostAds.bShowing)
            return;
        Debug.Log(pName);
        AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = jo.GetStatic<AndroidJavaObject>("currentActivity");
        // Because string[] converts to the params object[] of Call, each element is passed as its
        // own Java String argument, so pName arrives as one argument.
        string[] param = { pName };
        activity.Call("OpenDownload", param);
    }
    /// <summary>
    /// ShowLeaderboardsRequested
    /// Java
    /// </summary>
    public static void ShowLeaderboardsRequested(int maxlevel,int type)
    {
        // This log runs before the ad check, so it appears even when the method returns early.
        Debug.Log(string.Empty + maxlevel);
        if (ChartboostAds.bShowing)
            return;
        Debug.Log("maxlevel:" + maxlevel);
        Debug.Log("type:" + type);
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            return;
        }
        AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = jo.GetStatic<AndroidJavaObject>("currentActivity");
        // Both ints become decimal strings passed as two String arguments. For example, maxlevel
        // 12 and type 3 arrive as "12" and "3".
        string[] param = { string.Empty + maxlevel,string.Empty+type};
        activity.Call("ShowLeaderboardsRequested", param);
    }
    /// <summary>
    /// ShowAchievementsRequested
    /// Java
    /// </summary>
    public static void ShowAchievementsRequested(int maxlevel)
    {
        if (ChartboostAds.bShowing)
            return;
        Debug.Log("maxlevel:" + maxlevel);
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            return;
        }
        AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = jo.GetStatic<AndroidJavaObject>("currentActivity");
        // maxlevel is passed as its decimal string, so the Java side must parse it back to a
        // number if it needs one.
        string[] param = { string.Empty + maxlevel };
        activity.Call("ShowAchievementsRequested", param);
    }
    /// <summary>
    /// showQuests
    /// Java
    /// </summary>
    public static void showQuests(int quest)
    {
        if (ChartboostAds.bShowing)
            return;
        Debug.Log("quest:" + quest);
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            return;
        }
        AndroidJavaClass jo = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = jo.GetStatic<AndroidJavaObject>("currentActivity");
        // quest is sent as one decimal string. For example, 5 becomes "5".
        string[] param = { string.Empty + quest };
        activity.Call("showQuests", param);
    }
}
