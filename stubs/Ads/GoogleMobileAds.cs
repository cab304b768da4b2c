// Stand-in for the AdMob plug-in: the types that IBannerClient names, and the banner component on
// the object named "ADS", which prints that a banner is shown instead of showing one.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
	}

	public class AdRequest
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}
}

public class AndroidAdMobBannerInterstitial : MonoBehaviour
{
	public void ShowBanner()
	{
		Console.WriteLine("AdMob: banner shown");
	}
}
