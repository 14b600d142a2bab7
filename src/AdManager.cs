using UnityEngine;

public class AdManager : MonoBehaviour
{
    public static AdManager Instance { get; set; }

    void Start()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);

#if UNITY_ANDROID
     admob.Admob.Instance().initAdmob("ca-app-pub-0000000000000000/0000000000", "ca-app-pub-0000000000000000/1111111111");
#endif
      
        adLoadBig();
    }

    public void adShowSmall()
    {
       #if UNITY_ANDROID

        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 5, "defaultBanner");
#endif
        
    }

    public void adShowSmallcenter()
    {
#if UNITY_ANDROID
        admob.Admob.Instance().showBannerRelative( admob.AdSize.Banner, admob.AdPosition.TOP_CENTER, 5, "defaultBanner");
#endif
    }

    public void adShowMedium()
    {
#if UNITY_ANDROID
        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_RIGHT, 5, "defaultBanner");
#endif
    }

    public void adTempRemove()
    {
#if UNITY_ANDROID
        admob.Admob.Instance().removeBanner("defaultBanner");
#endif
    }

    public void adLoadBig()
    {
#if UNITY_ANDROID
        admob.Admob.Instance().loadInterstitial();
#endif
    }

    public void adShowBig()
    {
#if UNITY_ANDROID
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
        }
#endif 
}

}
