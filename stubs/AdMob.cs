// Stand-in for the AdMob ads plug-in (AdMobBinding, AdMobAndroid, AdMobAndroidAd), not the ad service:
// a banner is only "shown" and "removed"; the stand-in remembers whether one is up and tells the log.
using UnityEngine;

public enum AdMobAndroidAd { phone_320x50 }

public static class AdMobAndroid
{
    public static bool bannerUp;

    /// <summary>The stand-in device's screen density (a 960 by 640 phone).</summary>
    public static float getScreenDensity() => 1.5f;

    public static void createBanner(AdMobAndroidAd type, float xPos, float yPos)
    {
        bannerUp = true;
        Engine.Print($"banner shown ({type} at {xPos}, {yPos})");
    }

    public static void destroyBanner()
    {
        if (bannerUp) Engine.Print("banner removed");
        bannerUp = false;
    }

    public static void refreshAd()
    {
        if (bannerUp) Engine.Print("banner refreshed");
    }
}

public static class AdMobBinding
{
    public static DeviceOrientation orientation;
    public static void rotateToOrientation(DeviceOrientation orientation) => AdMobBinding.orientation = orientation;
}
