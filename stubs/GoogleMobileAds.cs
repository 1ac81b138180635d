// A plain stand-in for the Google Mobile Ads service: an ad loads at once; Show uses it up and
// writes one line, the ad's kind and unit id (that line is the ad's screen).
using System;

namespace GoogleMobileAds.Api;

public class AdRequest
{
    public class Builder { public AdRequest Build() => new(); }
}

public class Ad
{
    protected string loaded;
    public bool IsLoaded() => loaded != null;
    public void Show()
    {
        if (loaded != null) Console.WriteLine(GetType().Name + " " + loaded);
        loaded = null;
    }
}

public class InterstitialAd : Ad
{
    readonly string unitId;
    public InterstitialAd(string unitId) { this.unitId = unitId; }
    public void LoadAd(AdRequest request) => loaded = unitId;
    public void Destroy() => loaded = null;
}

public class RewardBasedVideoAd : Ad
{
    public static RewardBasedVideoAd Instance { get; } = new();
    public void LoadAd(AdRequest request, string unitId) => loaded = unitId;
}
