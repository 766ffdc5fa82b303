// Stand-in for Android.Util.Log (Mono.Android): logcat, written to the standard error stream.
using Android.Runtime;

namespace Android.Util
{
	[Register ("android/util/Log", DoNotGenerateAcw = true)]
	public sealed class Log : Java.Lang.Object
	{
		static int Write (string level, string tag, string msg)
		{
			Console.Error.WriteLine ($"{level}/{tag}: {msg}");
			// Android returns the number of bytes written; this always returns 0.
			return 0;
		}

		public static int Debug (string tag, string msg) => Write ("D", tag, msg);

		public static int Error (string tag, string msg) => Write ("E", tag, msg);

		public static int Error (string tag, string msg, Java.Lang.Throwable tr) => Write ("E", tag, msg + "\n" + tr);

		public static int Info (string tag, string msg) => Write ("I", tag, msg);

		public static int Verbose (string tag, string msg) => Write ("V", tag, msg);

		public static int Warn (string tag, string msg) => Write ("W", tag, msg);

		public static int Wtf (string tag, string msg) => Write ("F", tag, msg);
	}
}
