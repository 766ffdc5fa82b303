// Stand-in for Telerik's RadRect (com.telerik.android.common.math): a rectangle in doubles.
using Android.Runtime;

namespace Com.Telerik.Android.Common.Math
{
	[Register ("com/telerik/android/common/math/RadRect", DoNotGenerateAcw = true)]
	public class RadRect : Java.Lang.Object
	{
		public RadRect () { }

		public RadRect (double x, double y, double width, double height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		public double X { get; set; }

		public double Y { get; set; }

		public double Width { get; set; }

		public double Height { get; set; }

		public double GetX () => X;

		public double GetY () => Y;

		public double Right => X + Width;

		public double Bottom => Y + Height;
	}
}
