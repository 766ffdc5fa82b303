// Stand-in for Android.Graphics.Drawables.BitmapDrawable (Mono.Android): a drawable of a bitmap.
using Android.Content.Res;
using Android.Runtime;

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/BitmapDrawable", DoNotGenerateAcw = true)]
	public class BitmapDrawable : Drawable
	{
		/// <summary>
		/// Android scales the intrinsic size by the density of res, but here res is ignored.
		/// </summary>
		public BitmapDrawable (Resources res, Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		public BitmapDrawable (Bitmap bitmap) : this (null, bitmap) { }

		public Bitmap Bitmap { get; }

		public override int IntrinsicWidth => Bitmap?.Width ?? -1;

		public override int IntrinsicHeight => Bitmap?.Height ?? -1;
	}
}
