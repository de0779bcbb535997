// Stand-in for the AdMob Android plug-in, an ad service: not AdMob. A request makes an interstitial
// ready at once; showing one counts it. No ad is fetched or drawn.
public static class AdMobAndroid
{
	public static string[] testDevices;
	public static int shown;
	static bool ready;

	public static void setTestDevices (string[] testDevices) => AdMobAndroid.testDevices = testDevices;
	public static void requestInterstital (string interstitialUnitId) => ready = true;
	public static bool isInterstitalReady () => ready;

	public static void displayInterstital ()
	{
		if (!ready) return;
		ready = false;
		shown++;
	}
}
