// Stand-in for Android.Gms.Maps.UiSettings (Google Play services): the map's controls, kept as set.
using Android.Runtime;

namespace Android.Gms.Maps
{
	[Register ("com/google/android/gms/maps/UiSettings", DoNotGenerateAcw = true)]
	public sealed class UiSettings : Java.Lang.Object
	{
		internal UiSettings () { }

		/// <summary>
		/// Each setting here is only stored on this object, whereas the library's class passes it
		/// on to the Java map.
		/// </summary>
		public bool MyLocationButtonEnabled { get; set; } = true;

		public bool MapToolbarEnabled { get; set; } = true;

		public bool ZoomControlsEnabled { get; set; }

		public bool CompassEnabled { get; set; } = true;

		public bool ScrollGesturesEnabled { get; set; } = true;

		public bool ZoomGesturesEnabled { get; set; } = true;

		public bool RotateGesturesEnabled { get; set; } = true;

		public bool TiltGesturesEnabled { get; set; } = true;

		public void SetAllGesturesEnabled (bool enabled)
		{
			ScrollGesturesEnabled = ZoomGesturesEnabled = RotateGesturesEnabled = TiltGesturesEnabled = enabled;
		}
	}
}
