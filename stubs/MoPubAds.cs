// Stand-in for the MoPub ad network's plug-in, not rebuilt: no ad is shown, each call logs itself.
using UnityEngine;

public enum MoPubAdPosition { MoPubAdPosition_Top }

public static class MoPubAds
{
	public const string _bannerAdUnitId = "banner-unit";
	public const string _interstitialOnGpEndId = "gameplay-end-unit";
	public const string _interstitialOnExit = "exit-unit";
	public const string _interstitialOnSelectionId = "selection-unit";
	public const string _interstitialOnVideo = "reward-video-unit";

	public static void initBanner(string adUnitId, MoPubAdPosition position) { Debug.Log("MoPub initBanner " + adUnitId + " " + position); }
	public static void loadAd(string adUnitId) { Debug.Log("MoPub loadAd " + adUnitId); }
	public static void initializeRewardVideo(string adUnitId) { Debug.Log("MoPub initializeRewardVideo " + adUnitId); }
	public static void requestRewardVideo(string adUnitId) { Debug.Log("MoPub requestRewardVideo " + adUnitId); }
	public static void showBanner() { Debug.Log("MoPub showBanner"); }
	public static void showAd(string adUnitId) { Debug.Log("MoPub showAd " + adUnitId); }
}
