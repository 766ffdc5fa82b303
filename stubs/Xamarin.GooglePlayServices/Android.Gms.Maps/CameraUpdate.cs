// Stand-in for Android.Gms.Maps.CameraUpdate (Google Play services): a move of the map's camera,
// applied to the camera position it starts from.
using Android.Gms.Maps.Model;
using Android.Runtime;

namespace Android.Gms.Maps
{
	[Register ("com/google/android/gms/maps/CameraUpdate", DoNotGenerateAcw = true)]
	public sealed class CameraUpdate : Java.Lang.Object
	{
		readonly Func<CameraPosition, CameraPosition> apply;

		internal CameraUpdate (Func<CameraPosition, CameraPosition> apply)
		{
			this.apply = apply;
		}

		internal CameraPosition ApplyTo (CameraPosition from) => apply (from);
	}
}
