// Stand-in for Android.Gms.Maps.Model.CameraPosition (Google Play services): where the map's camera looks.
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/CameraPosition", DoNotGenerateAcw = true)]
	public sealed class CameraPosition : Java.Lang.Object
	{
		/// <summary>
		/// Tilt and bearing are stored as given in this stub; Play services throws for a tilt
		/// outside 0 to 90 and wraps the bearing into the range 0 to 360.
		/// </summary>
		public CameraPosition (LatLng target, float zoom, float tilt, float bearing)
		{
			Target = target;
			Zoom = zoom;
			Tilt = tilt;
			Bearing = bearing;
		}

		public LatLng Target { get; }

		public float Zoom { get; }

		public float Tilt { get; }

		public float Bearing { get; }

		public static Builder InvokeBuilder () => new Builder ();

		[Register ("com/google/android/gms/maps/model/CameraPosition$Builder", DoNotGenerateAcw = true)]
		public sealed class Builder : Java.Lang.Object
		{
			LatLng target = new LatLng (0, 0);
			float zoom, tilt, bearing;

			public Builder () { }

			public Builder (CameraPosition previous)
			{
				target = previous.Target;
				zoom = previous.Zoom;
				tilt = previous.Tilt;
				bearing = previous.Bearing;
			}

			public Builder Target (LatLng location) { target = location; return this; }

			public Builder Zoom (float zoom) { this.zoom = zoom; return this; }

			public Builder Tilt (float tilt) { this.tilt = tilt; return this; }

			public Builder Bearing (float bearing) { this.bearing = bearing; return this; }

			public CameraPosition Build () => new CameraPosition (target, zoom, tilt, bearing);
		}
	}
}
