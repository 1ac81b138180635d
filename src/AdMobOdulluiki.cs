/*
 * Keeps one interstitial ad loading. Start requests the first one, and ShowFullAds shows it if it
 * is ready, then requests a new one whether or not it was shown.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;
public class AdMobOdulluiki : MonoBehaviour
{
    private InterstitialAd fulladmob;
    // Start is called before the first frame update
    void Start()
    {
        RequestFull();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void RequestFull()
    {
        string fullid = "ca-app-pub-0000000000000000/0000000000";
        // Destroys the previous ad so only one instance is held. The null check covers the first
        // call from Start.
        fulladmob?.Destroy();
        fulladmob = new InterstitialAd(fullid);
        AdRequest request = new AdRequest.Builder().Build();
        fulladmob.LoadAd(request);
    }
    public void ShowFullAds()
    {
        if (fulladmob.IsLoaded())
        {
            fulladmob.Show();
            RequestFull();
        }
        else
        {
            // When the ad is not ready, nothing is shown and the load is started again.
            RequestFull();
        }
    }
}
