// Stand-in for Android.Graphics.PathEffect (Mono.Android).
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/PathEffect", DoNotGenerateAcw = true)]
	public class PathEffect : Java.Lang.Object
	{
	}
}
