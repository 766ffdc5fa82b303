// Stand-in for Android.Net.Wifi.WifiEnterpriseConfig (Mono.Android): an enterprise Wi-Fi configuration,
// which the app imports statically and uses nothing of.
using Android.Runtime;

namespace Android.Net.Wifi
{
	[Register ("android/net/wifi/WifiEnterpriseConfig", DoNotGenerateAcw = true)]
	public class WifiEnterpriseConfig : Java.Lang.Object
	{
	}
}
