// Ad network stand-in (not the ad service): it shows nothing; the banner state and the counter of
// finished levels toward a full-screen ad are only kept.
public static class AdsManager
{
	public static int showFullAddCounter;
	public static bool bannerShown;

	public static void bannerhideAds() { bannerShown = false; }

	public static void bannerShowAds() { bannerShown = true; }
}
