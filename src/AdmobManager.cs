/*
 * Creates a standard banner anchored bottom-left at Start, requests an ad with a default request
 * and shows it; the banner is kept only in a private field.
 */
using GoogleMobileAds.Api;
using UnityEngine;

//需先在Unity設定內填好Android Admod的認證碼
//它會自己去的去抓
public class AdmobManager : MonoBehaviour
{
    private BannerView bannerView;
    private string AdmobBannerID = string.Empty;

    //--------------------------------------
    // Use this for initialization
    void Start()
    {
        AdmobBannerID = "YOUR_ADMOB_BANNER_UNIT_ID";
        bannerView = new BannerView(AdmobBannerID, AdSize.Banner, AdPosition.BottomLeft);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
        bannerView.Show();
    }
}
