// A stand-in for the ad plug-in, not the ad service: it shows no ad and only writes a line that one
// was asked for.
using System;

namespace GoogleMobileAds.Api
{
}

public class AdmobIntestritial_JavaScript
{
	public static void showInterstitial ()
	{
		Console.WriteLine ("interstitial ad asked for");
	}
}
