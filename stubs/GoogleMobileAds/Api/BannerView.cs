// Stand-in for the Google Mobile Ads plug-in's banner (no such service here): showing it prints its unit id
// and position.
using System;

namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        private string ad_unit_id;
        private AdPosition position;

        public BannerView(string ad_unit_id, AdSize ad_size, AdPosition position)
        {
            this.ad_unit_id = ad_unit_id;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
        }

        public void Show()
        {
            Console.WriteLine("ad: banner " + ad_unit_id + " shows at " + position);
        }
    }
}
