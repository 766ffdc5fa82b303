// Stand-in for Android.Graphics.Path (Mono.Android): a geometric path, kept as its operations.
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/Path", DoNotGenerateAcw = true)]
	public class Path : Java.Lang.Object
	{
		/// <summary>
		/// These methods record nothing, unlike Android, where they build or clear the path's
		/// geometry.
		/// </summary>
		public void MoveTo (float x, float y) { }

		public void LineTo (float x, float y) { }

		public void QuadTo (float x1, float y1, float x2, float y2) { }

		public void CubicTo (float x1, float y1, float x2, float y2, float x3, float y3) { }

		public void AddRoundRect (RectF rect, float rx, float ry, Direction dir) { }

		public void AddRoundRect (RectF rect, float [] radii, Direction dir) { }

		public void AddCircle (float x, float y, float radius, Direction dir) { }

		public void Close () { }

		public void Reset () { }

		public enum Direction
		{
			Cw = 0,
			Ccw = 1,
		}
	}
}
