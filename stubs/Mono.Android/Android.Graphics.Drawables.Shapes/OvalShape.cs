// Stand-in for Android.Graphics.Drawables.Shapes.OvalShape (Mono.Android).
using Android.Runtime;

namespace Android.Graphics.Drawables.Shapes
{
	/// <summary>
	/// Empty, unlike Mono.Android's OvalShape, which draws an oval.
	/// </summary>
	[Register ("android/graphics/drawable/shapes/OvalShape", DoNotGenerateAcw = true)]
	public class OvalShape : Shape
	{
	}
}
