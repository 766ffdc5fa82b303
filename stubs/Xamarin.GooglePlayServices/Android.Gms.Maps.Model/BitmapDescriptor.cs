// Stand-in for Android.Gms.Maps.Model.BitmapDescriptor (Google Play services): a marker image.
using Android.Runtime;

namespace Android.Gms.Maps.Model
{
	[Register ("com/google/android/gms/maps/model/BitmapDescriptor", DoNotGenerateAcw = true)]
	public sealed class BitmapDescriptor : Java.Lang.Object
	{
		internal BitmapDescriptor (Android.Graphics.Bitmap bitmap, int resourceId, float hue)
		{
			Bitmap = bitmap;
			ResourceId = resourceId;
			Hue = hue;
		}

		internal Android.Graphics.Bitmap Bitmap { get; }

		internal int ResourceId { get; }

		internal float Hue { get; }
	}
}
