// Stand-in for Android.Graphics.Xfermode (Mono.Android).
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/Xfermode", DoNotGenerateAcw = true)]
	public class Xfermode : Java.Lang.Object
	{
	}
}
