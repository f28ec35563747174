/*
 * Stand-in for the Unity Ads SDK (UnityEngine.Advertisements), an ad service that is not rebuilt
 * here. There is no ad network on this machine, so no video ad is ever ready and a banner only
 * prints where it would show. Advertisement.network is where an ad network plugs in: nothing outside
 * tests/ sets it.
 */
using System;

namespace UnityEngine.Advertisements {

	public enum ShowResult { Failed, Skipped, Finished }

	public enum BannerPosition { TOP_LEFT, TOP_CENTER, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_CENTER, BOTTOM_RIGHT, CENTER }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		/// <summary>Plays an ad for the placement and says how it ended; null: no network, no ad.</summary>
		public static Func<string, ShowResult> network;

		public static bool IsReady (string placementId = null) { return network != null; }

		public static void Show (string placementId = null, ShowOptions showOptions = null) {
			ShowResult result = network == null ? ShowResult.Failed : network (placementId);
			Engine.Print ("ad: video " + (placementId ?? "video") + " " + result);
			if (showOptions != null && showOptions.resultCallback != null) showOptions.resultCallback (result);
		}

		public static class Banner {
			static BannerPosition position = BannerPosition.BOTTOM_CENTER;

			public static void SetPosition (BannerPosition bannerPosition) { position = bannerPosition; }

			public static void Show (string placementId) { Engine.Print ("ad: banner at " + position); }
		}
	}
}
