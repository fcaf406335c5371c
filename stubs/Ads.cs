// Stand-ins for the ad networks (AdMob and Chartboost through Ads, Unity Ads): no ad is ever shown
// here, and each call writes one log line naming itself.
using UnityEngine;

public class Ads
{
	public static Ads ads = new Ads();

	public static bool HasPlayedGame = false;

	public void showAllAds()
	{
		Debug.Log("Ads.showAllAds");
	}

	public void showAdMobInterstitialOnly()
	{
		Debug.Log("Ads.showAdMobInterstitialOnly");
	}

	// Answers whether Chartboost showed an ad.
	public bool showChartboostOnly()
	{
		Debug.Log("Ads.showChartboostOnly");
		return false;
	}
}

public class UnityAds
{
	public static UnityAds unityads = new UnityAds();

	public void ShowRewordAds()
	{
		Debug.Log("UnityAds.ShowRewordAds");
	}
}

namespace ChartboostSDK
{
	public enum CBLocation
	{
		Default
	}

	public static class Chartboost
	{
		public static bool hasMoreApps(CBLocation location)
		{
			Debug.Log("Chartboost.hasMoreApps");
			return false;
		}

		public static void showMoreApps(CBLocation location)
		{
			Debug.Log("Chartboost.showMoreApps");
		}
	}
}
