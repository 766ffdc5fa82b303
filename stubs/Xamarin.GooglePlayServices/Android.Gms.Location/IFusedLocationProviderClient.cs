// Stand-in for Android.Gms.Location.IFusedLocationProviderClient (Google Play services): the device's
// position. The stand-in phone has no fix: no last location, and requested updates are told that
// no location is available.
using Android.OS;
using Android.Runtime;

namespace Android.Gms.Location
{
	[Register ("com/google/android/gms/location/FusedLocationProviderClient", "", "Android.Gms.Location.IFusedLocationProviderClientInvoker")]
	public interface IFusedLocationProviderClient : IJavaObject
	{
		Task<Android.Locations.Location> GetLastLocationAsync ();

		Task RequestLocationUpdatesAsync (LocationRequest request, LocationCallback callback, Looper looper);

		Task RemoveLocationUpdatesAsync (LocationCallback callback);

		Task RemoveLocationUpdates (LocationCallback callback);
	}
}
