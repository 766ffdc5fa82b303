// Stand-in for Android.Locations.Location (Mono.Android): a position on Earth.
using Android.Runtime;

namespace Android.Locations
{
	[Register ("android/location/Location", DoNotGenerateAcw = true)]
	public class Location : Java.Lang.Object
	{
		public Location (string provider)
		{
			Provider = provider;
		}

		public string Provider { get; }

		public double Latitude { get; set; }

		public double Longitude { get; set; }

		public double Altitude { get; set; }

		public float Accuracy { get; set; }

		public long Time { get; set; }

		public float Speed { get; set; }

		public float Bearing { get; set; }

		/// <summary>The distance in metres to another location, on a sphere of the Earth's mean radius.</summary>
		public float DistanceTo (Location dest)
		{
			const double r = 6371008.8;
			double lat1 = Latitude * Math.PI / 180, lat2 = dest.Latitude * Math.PI / 180;
			double dLat = lat2 - lat1, dLon = (dest.Longitude - Longitude) * Math.PI / 180;
			var a = Math.Sin (dLat / 2) * Math.Sin (dLat / 2) + Math.Cos (lat1) * Math.Cos (lat2) * Math.Sin (dLon / 2) * Math.Sin (dLon / 2);
			return (float) (2 * r * Math.Atan2 (Math.Sqrt (a), Math.Sqrt (1 - a)));
		}
	}
}
