// Stand-in for Android.Graphics.Canvas (Mono.Android): a drawing surface. Nothing draws: a canvas on a
// bitmap keeps its size, and drawing calls do nothing.
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/Canvas", DoNotGenerateAcw = true)]
	public class Canvas : Java.Lang.Object
	{
		int saves;

		public Canvas () { }

		public Canvas (Bitmap bitmap)
		{
			Width = bitmap.Width;
			Height = bitmap.Height;
		}

		public int Width { get; }

		public int Height { get; }

		public int Save () => ++saves;

		public void Restore () => saves--;

		public void Translate (float dx, float dy) { }

		public void Rotate (float degrees) { }

		public void Rotate (float degrees, float px, float py) { }

		public void Scale (float sx, float sy) { }

		/// <summary>
		/// Always true, unlike Android, which returns false when the clip becomes empty.
		/// </summary>
		public bool ClipRect (Rect rect) => true;

		public bool ClipRect (RectF rect) => true;

		public bool ClipPath (Path path) => true;

		/// <summary>
		/// Drawing calls leave the bitmap untouched, unlike Android, which draws into it.
		/// </summary>
		public void DrawColor (Color color) { }

		public void DrawColor (Color color, PorterDuff.Mode mode) { }

		public void DrawRect (Rect r, Paint paint) { }

		public void DrawRect (RectF rect, Paint paint) { }

		public void DrawRect (float left, float top, float right, float bottom, Paint paint) { }

		public void DrawRoundRect (RectF rect, float rx, float ry, Paint paint) { }

		public void DrawCircle (float cx, float cy, float radius, Paint paint) { }

		public void DrawOval (RectF oval, Paint paint) { }

		public void DrawArc (RectF oval, float startAngle, float sweepAngle, bool useCenter, Paint paint) { }

		public void DrawLine (float startX, float startY, float stopX, float stopY, Paint paint) { }

		public void DrawPath (Path path, Paint paint) { }

		public void DrawText (string text, float x, float y, Paint paint) { }

		public void DrawBitmap (Bitmap bitmap, float left, float top, Paint paint) { }

		public void DrawBitmap (Bitmap bitmap, Rect src, Rect dst, Paint paint) { }

		public void DrawBitmap (Bitmap bitmap, Rect src, RectF dst, Paint paint) { }

		public void DrawBitmap (Bitmap bitmap, Matrix matrix, Paint paint) { }
	}
}
