using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The game's ad helper: each scene asks for its banner at its own position, and the home button
/// asks for a video ad, which shows only when one is ready.
/// </summary>
public class DorbeVan {

	public enum TeldetixAdPostion { BottomCenter, TopRight, BannerTop, BannerBottom, Bottom, TopLeft, Top, BottomLeft }

	public static void ShowAddBanner (TeldetixAdPostion position)
	{
		switch (position) {
		case TeldetixAdPostion.TopRight:
			Advertisement.Banner.SetPosition (BannerPosition.TOP_RIGHT);
			break;
		case TeldetixAdPostion.TopLeft:
			Advertisement.Banner.SetPosition (BannerPosition.TOP_LEFT);
			break;
		case TeldetixAdPostion.BannerTop:
		case TeldetixAdPostion.Top:
			Advertisement.Banner.SetPosition (BannerPosition.TOP_CENTER);
			break;
		case TeldetixAdPostion.BottomLeft:
			Advertisement.Banner.SetPosition (BannerPosition.BOTTOM_LEFT);
			break;
		default:
			Advertisement.Banner.SetPosition (BannerPosition.BOTTOM_CENTER);
			break;
		}
		Advertisement.Banner.Show ("banner");
	}

	public static void ShowUnityAd ()
	{
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		}
	}
}
