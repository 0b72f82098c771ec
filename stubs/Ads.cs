// Stand-ins for the ad SDKs (AdMob, Unity Ads, Heyzap, StartApp, AppLovin): no ad service is
// reached and no ad is shown; each call prints a line. Unity Ads is ready once initialised and
// Heyzap's interstitial once fetched, until a show uses the ad up.
using StandIn;

namespace admob
{
    public enum AdSize
    {
        Banner
    }

    public static class AdPosition
    {
        public const int TOP_CENTER = 1;
    }

    public sealed class Admob
    {
        private static readonly Admob instance = new Admob();

        public static Admob Instance()
        {
            return instance;
        }

        public void initAdmob(string bannerId, string interstitialId)
        {
            Engine.Log("AdMob initAdmob " + bannerId + " " + interstitialId);
        }

        public void showBannerRelative(AdSize size, int position, int marginY, string instanceName)
        {
            Engine.Log("AdMob showBannerRelative " + size + " " + instanceName);
        }

        public void removeBanner(string instanceName)
        {
            Engine.Log("AdMob removeBanner " + instanceName);
        }

        public void loadInterstitial()
        {
            Engine.Log("AdMob loadInterstitial");
        }

        public void showInterstitial()
        {
            Engine.Log("AdMob showInterstitial");
        }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        private static bool ready;

        public static void Initialize(string gameId)
        {
            ready = true;
            Engine.Log("Unity Ads Initialize " + gameId);
        }

        /// <summary>
        /// Readiness here depends only on Initialize, whereas the real Unity Ads reports ready only
        /// once an ad has loaded for the placement.
        /// </summary>
        public static bool IsReady()
        {
            return ready;
        }

        public static void Show()
        {
            Engine.Log("Unity Ads Show" + (ready ? "" : ": no ad ready"));
            ready = false;
        }
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        public static void Start(string publisherId, int options)
        {
            Engine.Log("Heyzap Start " + publisherId);
        }
    }

    public static class HZInterstitialAd
    {
        private static bool available;

        public static void Fetch()
        {
            available = true;
            Engine.Log("Heyzap interstitial Fetch");
        }

        public static bool isAvailable()
        {
            return available;
        }

        public static void Show()
        {
            Engine.Log("Heyzap interstitial Show" + (available ? "" : ": no ad fetched"));
            available = false;
        }

        public static void show()
        {
            Show();
        }
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void init()
        {
            Engine.Log("StartApp init");
        }

        public static void loadAd()
        {
            Engine.Log("StartApp loadAd");
        }

        public static void showAd()
        {
            Engine.Log("StartApp showAd");
        }
    }
}

public static class AppLovin
{
    public static void ShowInterstitial()
    {
        Engine.Log("AppLovin ShowInterstitial");
    }

    public static void PreloadInterstitial()
    {
        Engine.Log("AppLovin PreloadInterstitial");
    }
}
