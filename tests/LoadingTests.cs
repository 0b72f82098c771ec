/*
 * Checks the ad calls and scene loads from the console text that Fresh captures, with their
 * printed time stamps.
 */
using Xunit;

public class LoadingTests
{
    [Fact]
    public void LoadingAsksForTheInterstitialAt2sAndLoadsTheLevelMenuAt7s()
    {
        string printed = Fresh.Game("wait 8");

        // The checks expect the exact stamps 2.02 and 7.02 within the 8 seconds waited.
        Assert.Contains("[   2.02] AdMob showInterstitial", printed);
        Assert.Contains("[   7.02] scene Main loaded", printed);
    }

    [Fact]
    public void AdsAreSetUpAtStartAndEachButtonShowsItsNetwork()
    {
        string started = Fresh.Game("wait 0.1");
        string shown = Fresh.Run(
            "call AdsScript AdmobInter", "call AdsScript Unity", "call AdsScript Heyzap",
            "call AdsScript StartApp", "call AdsScript Applovin");

        foreach (string call in new[] { "AdMob initAdmob", "AdMob showBannerRelative Banner defaultBanner", "AdMob loadInterstitial",
            "Unity Ads Initialize", "Heyzap Start", "Heyzap interstitial Fetch", "StartApp init", "StartApp loadAd" })
        {
            Assert.Contains(call, started);
        }
        // AdMob and StartApp print a load and AppLovin a preload after their show, while Unity and
        // Heyzap print one line each, eight lines in all.
        Assert.Equal(
            new[] { "AdMob showInterstitial", "AdMob loadInterstitial", "Unity Ads Show", "Heyzap interstitial Show",
                "StartApp showAd", "StartApp loadAd", "AppLovin ShowInterstitial", "AppLovin PreloadInterstitial" },
            Lines(shown));
    }

    private static string[] Lines(string printed)
    {
        // Cutting the first ten characters drops a stamp such as "[   2.02] " (bracket, three
        // spaces, four digits, bracket, space) before the lines are compared.
        return System.Array.ConvertAll(printed.Trim().Split('\n'), line => line.Substring(10).Trim());
    }
}
