// Stand-in for the AdMob plug-in (GoogleMobileAds.Api): no ad is fetched or drawn. A banner keeps
// whether it is shown and prints each change; an interstitial loads on the next frame, shows only
// once loaded, and is closed by its viewer on the frame after it is shown.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public Builder AddTestDevice(string deviceId)
            {
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Bottom
    }

    public class BannerView
    {
        bool destroyed;

        public bool shown { get; private set; }

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
        }

        // A loaded banner shows at once.
        public void LoadAd(AdRequest request)
        {
            Show();
        }

        public void Show()
        {
            Set(true);
        }

        public void Hide()
        {
            Set(false);
        }

        public void Destroy()
        {
            Set(false);
            destroyed = true;
        }

        void Set(bool on)
        {
            if (destroyed || on == shown)
            {
                return;
            }
            shown = on;
            Console.WriteLine(on ? "banner shown" : "banner hidden");
        }
    }

    public class InterstitialAd
    {
        bool loaded;

        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            Engine.nextFrame.Add(() =>
            {
                loaded = true;
                Console.WriteLine("interstitial loaded");
            });
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (!loaded)
            {
                return;
            }
            Console.WriteLine("interstitial shown");
            Engine.nextFrame.Add(() =>
            {
                Console.WriteLine("interstitial closed");
                if (OnAdClosed != null)
                {
                    OnAdClosed(this, EventArgs.Empty);
                }
            });
        }

        public void Destroy()
        {
        }
    }

    public class RewardBasedVideoAd
    {
    }
}
