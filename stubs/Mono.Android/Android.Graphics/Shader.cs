// Stand-in for Android.Graphics.Shader (Mono.Android).
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/Shader", DoNotGenerateAcw = true)]
	public class Shader : Java.Lang.Object
	{
		/// <summary>
		/// A C# enum here, a Java.Lang.Enum class in Mono.Android.
		/// </summary>
		public enum TileMode
		{
			Clamp = 0,
			Repeat = 1,
			Mirror = 2,
		}
	}
}
