// Stand-in for Android.Gms.Location.LocationCallback (Google Play services): hears position updates.
using Android.Runtime;

namespace Android.Gms.Location
{
	[Register ("com/google/android/gms/location/LocationCallback", DoNotGenerateAcw = true)]
	public class LocationCallback : Java.Lang.Object
	{
		public LocationCallback () { }

		protected LocationCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual void OnLocationResult (LocationResult result) { }

		public virtual void OnLocationAvailability (LocationAvailability locationAvailability) { }
	}
}
