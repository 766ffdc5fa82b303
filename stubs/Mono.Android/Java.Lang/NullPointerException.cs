// Stand-in for Java.Lang.NullPointerException (Mono.Android).
using Android.Runtime;

namespace Java.Lang
{
	/// <summary>
	/// This stub lacks Mono.Android's parameterless constructor.
	/// </summary>
	[Register ("java/lang/NullPointerException", DoNotGenerateAcw = true)]
	public class NullPointerException : RuntimeException
	{
		public NullPointerException (string message) : base (message) { }
	}
}
