// Stand-in for Android.Locations.LocationManager (Mono.Android): the device's position providers. The
// stand-in phone has no position fix: the providers are off and no last location is known.
using Android.OS;
using Android.Runtime;

namespace Android.Locations
{
	[Register ("android/location/LocationManager", DoNotGenerateAcw = true)]
	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		public const string NetworkProvider = "network";
		public const string PassiveProvider = "passive";
		public const string FusedProvider = "fused";

		readonly List<ILocationListener> listeners = new ();

		public bool IsProviderEnabled (string provider) => false;

		public bool IsLocationEnabled => false;

		public IList<string> GetProviders (bool enabledOnly) => enabledOnly ? new List<string> () : new List<string> { GpsProvider, NetworkProvider, PassiveProvider };

		public Location GetLastKnownLocation (string provider) => null;

		public void RequestLocationUpdates (string provider, long minTime, float minDistance, ILocationListener listener) => listeners.Add (listener);

		public void RemoveUpdates (ILocationListener listener) => listeners.Remove (listener);
	}
}
