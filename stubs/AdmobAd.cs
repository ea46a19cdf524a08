/* Stand-in for the AdMob ad plug-in: it shows no ad and only counts the interstitial requests it is given. */
public class AdmobAd
{
	private static AdmobAd instance = new AdmobAd();

	public int interstitialRequests;

	public static AdmobAd Instance()
	{
		return instance;
	}

	public void LoadInterstitialAd(bool show)
	{
		interstitialRequests++;
	}
}
