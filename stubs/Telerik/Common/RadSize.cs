// Stand-in for Telerik's RadSize (com.telerik.android.common.math).
using Android.Runtime;

namespace Com.Telerik.Android.Common.Math
{
	[Register ("com/telerik/android/common/math/RadSize", DoNotGenerateAcw = true)]
	public class RadSize : Java.Lang.Object
	{
		public RadSize () { }

		public RadSize (double width, double height)
		{
			Width = width;
			Height = height;
		}

		public double Width { get; set; }

		public double Height { get; set; }
	}
}
