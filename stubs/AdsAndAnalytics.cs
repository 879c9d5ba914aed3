// Stand-ins for the ad services (AdMob banner and interstitial) and the analytics service, which are
// not rebuilt: each prints one line of what it was asked.
using UnityEngine;

public class bannerHandler : MonoBehaviour {

	public static bannerHandler Instance;

	void Awake()
	{
		Instance = this;
	}

	public void Show_Admob_Banner()
	{
		print("banner: shown");
	}

	public void Hide_Admob_Banner()
	{
		print("banner: hidden");
	}
}

public static class AdmobMIRETRA_Interstitial {

	public static void _loadInterstitialAd()
	{
		MonoBehaviour.print("interstitial: loaded");
	}

	public static void _showInterstitial()
	{
		MonoBehaviour.print("interstitial: shown");
	}
}

public class GoogleAnalytics : MonoBehaviour {

	public static GoogleAnalytics instance;

	void Awake()
	{
		instance = this;
	}

	public void LogScreen(string title)
	{
		print("analytics: " + title);
	}
}
