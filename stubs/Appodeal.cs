// A plain stand-in for the Appodeal ad SDK, which these machines lack: it shows no real ads. Its
// placeholder ads are ready as soon as the SDK is initialized, and showing a rewarded video calls
// the listener's callbacks in the order the SDK would.
using AppodealAds.Unity.Common;
using UnityEngine;

namespace AppodealAds.Unity.Common
{
	public interface IRewardedVideoAdListener
	{
		void onRewardedVideoLoaded(bool isPrecache);
		void onRewardedVideoFailedToLoad();
		void onRewardedVideoShown();
		void onRewardedVideoFinished(double amount, string name);
		void onRewardedVideoClosed(bool finished);
	}
}

namespace AppodealAds.Unity.Api
{
	public static class Appodeal
	{
		public const int INTERSTITIAL = 1;
		public const int REWARDED_VIDEO = 2;

		static int ready;
		static IRewardedVideoAdListener rewardedVideoListener;

		public static void initialize(string appKey, int adTypes, bool hasConsent)
		{
			Debug.Log("Appodeal.initialize types " + adTypes + ", consent " + hasConsent);
			ready |= adTypes;
		}

		public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener)
		{
			rewardedVideoListener = listener;
		}

		public static bool isLoaded(int adTypes) { return (ready & adTypes) != 0; }

		/// <summary>Shows a rewarded video where one is asked for and ready, else an interstitial.</summary>
		public static bool show(int adTypes)
		{
			if ((ready & adTypes) == 0)
				return false;
			bool rewarded = (ready & adTypes & REWARDED_VIDEO) != 0;
			Debug.Log("Appodeal shows a placeholder " + (rewarded ? "rewarded video" : "interstitial"));
			if (rewarded && rewardedVideoListener != null)
			{
				rewardedVideoListener.onRewardedVideoShown();
				rewardedVideoListener.onRewardedVideoFinished(1, "reward");
				rewardedVideoListener.onRewardedVideoClosed(true);
			}
			return true;
		}
	}
}
