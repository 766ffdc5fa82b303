// Stand-in for Android.Graphics.Drawables.ShapeDrawable (Mono.Android): a drawable shape with a paint.
using Android.Runtime;

namespace Android.Graphics.Drawables
{
	[Register ("android/graphics/drawable/ShapeDrawable", DoNotGenerateAcw = true)]
	public class ShapeDrawable : Drawable
	{
		public ShapeDrawable () { }

		public ShapeDrawable (Shapes.Shape s)
		{
			Shape = s;
		}

		public Shapes.Shape Shape { get; set; }

		public Paint Paint { get; } = new Paint ();
	}
}
