// Stand-in for Android.Locations.ILocationListener (Mono.Android): hears position updates.
using Android.OS;
using Android.Runtime;

namespace Android.Locations
{
	[Register ("android/location/LocationListener", "", "Android.Locations.ILocationListenerInvoker")]
	public interface ILocationListener : IJavaObject
	{
		void OnLocationChanged (Location location);

		void OnProviderDisabled (string provider);

		void OnProviderEnabled (string provider);

		void OnStatusChanged (string provider, Availability status, Bundle extras);
	}
}
