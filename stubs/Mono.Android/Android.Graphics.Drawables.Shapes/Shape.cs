// Stand-in for Android.Graphics.Drawables.Shapes.Shape (Mono.Android).
using Android.Runtime;

namespace Android.Graphics.Drawables.Shapes
{
	/// <summary>
	/// Empty here; Mono.Android's Shape has Draw, Resize, Width and Height.
	/// </summary>
	[Register ("android/graphics/drawable/shapes/Shape", DoNotGenerateAcw = true)]
	public abstract class Shape : Java.Lang.Object
	{
	}
}
