// Stand-in for Android.Gms.Location.LocationServices (Google Play services).
using Android.Content;
using Android.Runtime;

namespace Android.Gms.Location
{
	[Register ("com/google/android/gms/location/LocationServices", DoNotGenerateAcw = true)]
	public sealed class LocationServices : Java.Lang.Object
	{
		/// <summary>
		/// The context or activity is ignored in this stub, unlike Play services, whose client is
		/// tied to the context it is given.
		/// </summary>
		public static IFusedLocationProviderClient GetFusedLocationProviderClient (Context context) => new FusedLocationProviderClient ();

		public static IFusedLocationProviderClient GetFusedLocationProviderClient (Android.App.Activity activity) => new FusedLocationProviderClient ();
	}
}
