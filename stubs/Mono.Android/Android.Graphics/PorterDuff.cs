// Stand-in for Android.Graphics.PorterDuff (Mono.Android).
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/PorterDuff", DoNotGenerateAcw = true)]
	public class PorterDuff : Java.Lang.Object
	{
		/// <summary>
		/// A plain C# enum here; Mono.Android binds Mode as a Java.Lang.Enum class.
		/// </summary>
		public enum Mode
		{
			Clear = 0,
			Src = 1,
			Dst = 2,
			SrcOver = 3,
			DstOver = 4,
			SrcIn = 5,
			DstIn = 6,
			SrcOut = 7,
			DstOut = 8,
			SrcAtop = 9,
			DstAtop = 10,
			Xor = 11,
			Darken = 16,
			Lighten = 17,
			Multiply = 13,
			Screen = 14,
			Add = 12,
			Overlay = 15,
		}
	}
}
