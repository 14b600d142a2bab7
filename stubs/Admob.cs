// Stand-in for the AdMob plug-in (admob), an ad service that can't be had here: it shows and removes
// the banner and shows an interstitial once one is loaded, printing a line for each.
namespace admob
{
    public enum AdSize { Banner, MediumRectangle }

    public static class AdPosition
    {
        public const int TOP_CENTER = 1;
        public const int TOP_RIGHT = 2;
    }

    public class Admob
    {
        static Admob instance = new Admob();
        bool interstitialLoaded;
        /// <summary> The banner on screen, if any. </summary>
        public string Banner;
        public int InterstitialsShown;

        public static Admob Instance() => instance;

        public void initAdmob(string bannerID, string fullID) { }

        public void showBannerRelative(AdSize size, int position, int marginY, string instanceName)
        {
            Banner = $"{size} {(position == AdPosition.TOP_RIGHT ? "top-right" : "top-center")}";
            UnityEngine.Engine.Print("banner shown: " + Banner);
        }

        public void removeBanner(string instanceName)
        {
            if (Banner == null) return;
            Banner = null;
            UnityEngine.Engine.Print("banner removed");
        }

        public void loadInterstitial() => interstitialLoaded = true;
        public bool isInterstitialReady() => interstitialLoaded;

        public void showInterstitial()
        {
            interstitialLoaded = false;
            InterstitialsShown++;
            UnityEngine.Engine.Print("interstitial shown");
        }

        internal static void Reset() => instance = new Admob();
    }
}
