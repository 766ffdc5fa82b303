// Stand-in for Android.Gms.Maps.Model.BitmapDescriptorFactory (Google Play services).
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/BitmapDescriptorFactory", DoNotGenerateAcw = true)]
	public sealed class BitmapDescriptorFactory : Java.Lang.Object
	{
		public const float HueRed = 0f;
		public const float HueAzure = 210f;
		public const float HueBlue = 240f;
		public const float HueGreen = 120f;

		/// <summary>
		/// Here a descriptor is built at any time, but in Google Play services the factory methods
		/// throw until the maps API has been initialized.
		/// </summary>
		public static BitmapDescriptor FromBitmap (Android.Graphics.Bitmap image) => new BitmapDescriptor (image, 0, 0);

		public static BitmapDescriptor FromResource (int resourceId) => new BitmapDescriptor (null, resourceId, 0);

		public static BitmapDescriptor DefaultMarker () => new BitmapDescriptor (null, 0, HueRed);

		public static BitmapDescriptor DefaultMarker (float hue) => new BitmapDescriptor (null, 0, hue);
	}
}
