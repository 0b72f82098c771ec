/*
 * When the component starts, it sets up several ad networks, shows an AdMob banner at the top
 * centre and preloads interstitials for AdMob, Heyzap and StartApp. Each public method then shows
 * one network's full-screen ad. Start has to run before those methods, because the preloading
 * happens there.
 */
using UnityEngine;
using admob;
using Heyzap;
using StartApp;
using UnityEngine.Advertisements;

public class AdsScript : MonoBehaviour {
	// Use this for initialization
    void Start () {
        Admob.Instance().initAdmob("ADMOB_BANNER_ID_PLACEHOLDER", "ADMOB_INTERSTITIAL_ID_PLACEHOLDER");
         Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0, "defaultBanner");
          Admob.Instance().loadInterstitial();
            Advertisement.Initialize("UNITY_ADS_GAME_ID_PLACEHOLDER");
            HeyzapAds.Start("HEYZAP_PUBLISHER_ID_PLACEHOLDER", HeyzapAds.FLAG_NO_OPTIONS);
            HZInterstitialAd.Fetch();
            StartAppWrapper.init();
            StartAppWrapper.loadAd();
     }

	void Update () {
		
	}

    public void AdmobInter()
    {
        Admob.Instance().showInterstitial();
        // Requests the next interstitial right after showing one, so a later call has an ad
        // loaded.
        Admob.Instance().loadInterstitial();
    }

    public void Unity()
    {
        Advertisement.Show();
    }

    public void Heyzap()
    {
        HZInterstitialAd.Show();
    }

    public void StartApp()
    {
        StartAppWrapper.showAd();
        // Uses the same show-then-reload order as AdmobInter.
        StartAppWrapper.loadAd();
    }

    public void Applovin()
    {
        AppLovin.ShowInterstitial();
        // Uses the same show-then-preload order as AdmobInter.
        AppLovin.PreloadInterstitial();
    }
}
