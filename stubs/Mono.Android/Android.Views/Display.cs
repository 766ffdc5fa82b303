// Stand-in for Android.Views.Display (Mono.Android): the phone's display (see Resources.DisplayMetrics).
using Android.Graphics;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	[Register ("android/view/Display", DoNotGenerateAcw = true)]
	public sealed class Display : Java.Lang.Object
	{
		internal Display () { }

		public void GetMetrics (DisplayMetrics outMetrics)
		{
			var m = Android.Content.Res.Resources.System.DisplayMetrics;
			outMetrics.WidthPixels = m.WidthPixels;
			outMetrics.HeightPixels = m.HeightPixels;
			outMetrics.Density = m.Density;
			outMetrics.ScaledDensity = m.ScaledDensity;
			outMetrics.DensityDpi = m.DensityDpi;
		}

		/// <summary>
		/// Same as GetMetrics here, unlike Android, which counts system decor.
		/// </summary>
		public void GetRealMetrics (DisplayMetrics outMetrics) => GetMetrics (outMetrics);

		public void GetSize (Point outSize)
		{
			var m = Android.Content.Res.Resources.System.DisplayMetrics;
			outSize.X = m.WidthPixels;
			outSize.Y = m.HeightPixels;
		}

		public int Width => Android.Content.Res.Resources.System.DisplayMetrics.WidthPixels;

		public int Height => Android.Content.Res.Resources.System.DisplayMetrics.HeightPixels;

		/// <summary>
		/// Fixed at Rotation0, unlike Android's current rotation.
		/// </summary>
		public SurfaceOrientation Rotation => SurfaceOrientation.Rotation0;
	}
}
