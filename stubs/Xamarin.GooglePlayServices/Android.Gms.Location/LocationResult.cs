// Stand-in for Android.Gms.Location.LocationResult (Google Play services): positions delivered together.
using Android.Runtime;

namespace Android.Gms.Location
{
	[Register ("com/google/android/gms/location/LocationResult", DoNotGenerateAcw = true)]
	public sealed class LocationResult : Java.Lang.Object
	{
		LocationResult (IList<Android.Locations.Location> locations)
		{
			Locations = locations;
		}

		public IList<Android.Locations.Location> Locations { get; }

		public Android.Locations.Location LastLocation => Locations.LastOrDefault ();

		public static LocationResult Create (IList<Android.Locations.Location> locations) => new LocationResult (locations);
	}
}
