// Stand-in for Android.Gms.Location.LocationAvailability (Google Play services).
using Android.Runtime;

namespace Android.Gms.Location
{
	[Register ("com/google/android/gms/location/LocationAvailability", DoNotGenerateAcw = true)]
	public sealed class LocationAvailability : Java.Lang.Object
	{
		internal LocationAvailability (bool available) { IsLocationAvailable = available; }

		public bool IsLocationAvailable { get; }
	}
}
