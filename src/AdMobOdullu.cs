/*
 * Loads a rewarded video ad when Reklamac is called, then checks each frame until it is ready,
 * shows it and calls ipc on İpUcuSonrasi.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;
public class AdMobOdullu : MonoBehaviour
{
    public basla İpUcuSonrasi;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    public void Reklamac()
    {
        RewardBasedVideoAd rewardBasedVideoAd = RewardBasedVideoAd.Instance;
        AdRequest adRequest = new AdRequest.Builder().Build();
        rewardBasedVideoAd.LoadAd(adRequest, "ca-app-pub-0000000000000000/0000000000");
        StartCoroutine(ReklamiGoster());
    }
    IEnumerator ReklamiGoster()
    {
       // Yields one frame per check, with no time limit, until the shared singleton reports a
       // loaded ad.
       while(!RewardBasedVideoAd.Instance.IsLoaded())
        {
            yield return null;
        }
        RewardBasedVideoAd.Instance.Show();
        // Runs right after Show is called, not on a reward event.
        İpUcuSonrasi.ipc();
    }
}
