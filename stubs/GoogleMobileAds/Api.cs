// Stand-in for the Google Mobile Ads plugin's service side (the ad network can't be had here): the
// banner loads no ad and says on the console when it is shown and destroyed.
using System;

namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
        }

        public void Show() => Console.WriteLine("banner ad " + adUnitId + " shown at " + position);

        public void Destroy() => Console.WriteLine("banner ad " + adUnitId + " destroyed");
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
