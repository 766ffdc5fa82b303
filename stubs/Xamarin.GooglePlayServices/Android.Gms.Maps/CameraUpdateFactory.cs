// Stand-in for Android.Gms.Maps.CameraUpdateFactory (Google Play services). Fitting bounds centres
// them at the zoom whose span (at 256 pixels a tile) covers them on the phone's display.
using Android.Gms.Maps.Model;
using Android.Runtime;

namespace Android.Gms.Maps
{
	[Register ("com/google/android/gms/maps/CameraUpdateFactory", DoNotGenerateAcw = true)]
	public sealed class CameraUpdateFactory : Java.Lang.Object
	{
		public static CameraUpdate NewLatLng (LatLng latLng) => new CameraUpdate (p => new CameraPosition (latLng, p.Zoom, p.Tilt, p.Bearing));

		public static CameraUpdate NewLatLngZoom (LatLng latLng, float zoom) => new CameraUpdate (p => new CameraPosition (latLng, zoom, p.Tilt, p.Bearing));

		public static CameraUpdate NewCameraPosition (CameraPosition cameraPosition) => new CameraUpdate (p => cameraPosition);

		public static CameraUpdate ZoomTo (float zoom) => new CameraUpdate (p => new CameraPosition (p.Target, zoom, p.Tilt, p.Bearing));

		public static CameraUpdate ZoomIn () => new CameraUpdate (p => new CameraPosition (p.Target, p.Zoom + 1, p.Tilt, p.Bearing));

		public static CameraUpdate ZoomOut () => new CameraUpdate (p => new CameraPosition (p.Target, p.Zoom - 1, p.Tilt, p.Bearing));

		/// <summary>
		/// This stub sizes the fit by the whole display; Play services uses the map view's own size
		/// and throws IllegalStateException if the map view has not been laid out yet.
		/// </summary>
		public static CameraUpdate NewLatLngBounds (LatLngBounds bounds, int padding)
		{
			var metrics = Android.Content.Res.Resources.System.DisplayMetrics;
			return NewLatLngBounds (bounds, metrics.WidthPixels, metrics.HeightPixels, padding);
		}

		public static CameraUpdate NewLatLngBounds (LatLngBounds bounds, int width, int height, int padding) => new CameraUpdate (p => {
			var span = Math.Max (bounds.Northeast.Longitude - bounds.Southwest.Longitude, bounds.Northeast.Latitude - bounds.Southwest.Latitude);
			var pixels = Math.Max (1, Math.Min (width, height) - 2 * padding);
			var zoom = span <= 0 ? 21f : (float) Math.Clamp (Math.Log2 (360.0 * pixels / (256.0 * span)), 2, 21);
			return new CameraPosition (bounds.Center, zoom, p.Tilt, p.Bearing);
		});
	}
}
