// Stand-in for Android.OS.Debug (Mono.Android): whether a debugger is attached to the app.
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Debug", DoNotGenerateAcw = true)]
	public sealed class Debug : Java.Lang.Object
	{
		public static bool IsDebuggerConnected => System.Diagnostics.Debugger.IsAttached;

		public static bool WaitingForDebugger () => false;
	}
}
