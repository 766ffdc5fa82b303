// Stand-in for Android.Gms.Location.LocationRequest (Google Play services): how often and how precisely
// to be told the position.
using Android.Runtime;

namespace Android.Gms.Location
{
	[Register ("com/google/android/gms/location/LocationRequest", DoNotGenerateAcw = true)]
	public sealed class LocationRequest : Java.Lang.Object
	{
		public const int PriorityHighAccuracy = 100;
		public const int PriorityBalancedPowerAccuracy = 102;
		public const int PriorityLowPower = 104;
		public const int PriorityNoPower = 105;

		public LocationRequest () { }

		public static LocationRequest Create () => new LocationRequest ();

		public int Priority { get; private set; } = PriorityBalancedPowerAccuracy;

		public long Interval { get; private set; } = 3600000;

		public long FastestInterval { get; private set; } = 600000;

		/// <summary>
		/// Any int is kept as the priority here, unlike Play services, which throws
		/// IllegalArgumentException for a value that is not one of its priority constants.
		/// </summary>
		public LocationRequest SetPriority (int priority) { Priority = priority; return this; }

		public LocationRequest SetInterval (long millis) { Interval = millis; return this; }

		public LocationRequest SetFastestInterval (long millis) { FastestInterval = millis; return this; }
	}
}
