/*
 * Contract for a platform banner ad backend: it builds a banner view for an ad unit, size and
 * screen position, loads requests into it, shows, hides or destroys it, and raises events as the
 * ad loads, fails, opens, closes or leaves the app.
 */
using System;
using UnityEngine;

namespace GoogleMobileAds.Common {
  // This interface is required to build banner ads.
  internal interface IBannerClient {
    event EventHandler<EventArgs> OnAdLoaded;
    event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;
    event EventHandler<EventArgs> OnAdOpening;
    event EventHandler<EventArgs> OnAdClosed;
    event EventHandler<EventArgs> OnAdLeavingApplication;

    void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize,
                       GoogleMobileAds.Api.AdPosition position);

    void LoadAd(GoogleMobileAds.Api.AdRequest request);

    void ShowBannerView();

    void HideBannerView();

    void DestroyBannerView();
  }
}
