// Stand-in for Android.Graphics.Matrix (Mono.Android): a 3x3 transform, kept as scale and translation.
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/Matrix", DoNotGenerateAcw = true)]
	public class Matrix : Java.Lang.Object
	{
		public float ScaleX { get; private set; } = 1f;

		public float ScaleY { get; private set; } = 1f;

		public float TransX { get; private set; }

		public float TransY { get; private set; }

		public float Degrees { get; private set; }

		public void Reset ()
		{
			ScaleX = ScaleY = 1f;
			TransX = TransY = Degrees = 0f;
		}

		public void SetScale (float sx, float sy) { ScaleX = sx; ScaleY = sy; }

		public bool PostScale (float sx, float sy) { ScaleX *= sx; ScaleY *= sy; TransX *= sx; TransY *= sy; return true; }

		public bool PreScale (float sx, float sy) { ScaleX *= sx; ScaleY *= sy; return true; }

		public void SetTranslate (float dx, float dy) { TransX = dx; TransY = dy; }

		public bool PostTranslate (float dx, float dy) { TransX += dx; TransY += dy; return true; }

		public bool PostRotate (float degrees) { Degrees += degrees; return true; }

		/// <summary>
		/// Ignores the pivot and keeps rotation apart from scale and translation; Android folds
		/// both into the matrix.
		/// </summary>
		public bool PostRotate (float degrees, float px, float py) { Degrees += degrees; return true; }

		public void SetRotate (float degrees) => Degrees = degrees;
	}
}
