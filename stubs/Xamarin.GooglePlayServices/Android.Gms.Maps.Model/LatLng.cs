// Stand-in for Android.Gms.Maps.Model.LatLng (Google Play services): a latitude and longitude.
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/LatLng", DoNotGenerateAcw = true)]
	public sealed class LatLng : Java.Lang.Object
	{
		public LatLng (double latitude, double longitude)
		{
			Latitude = Math.Clamp (latitude, -90, 90);
			Longitude = longitude >= -180 && longitude < 180 ? longitude : ((longitude - 180) % 360 + 360) % 360 - 180;
		}

		public double Latitude { get; }

		public double Longitude { get; }

		public override bool Equals (object obj) => obj is LatLng o && o.Latitude == Latitude && o.Longitude == Longitude;

		public override int GetHashCode () => HashCode.Combine (Latitude, Longitude);

		public override string ToString () => $"lat/lng: ({Latitude},{Longitude})";
	}
}
