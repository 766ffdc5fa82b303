// Stand-in for Android.Runtime.JNINativeWrapper (Mono.Android): wraps a managed callback before it
// is handed to Java. No Java calls back here, so the callback is handed on as it is.
namespace Android.Runtime
{
	public static class JNINativeWrapper
	{
		public static Delegate CreateDelegate (Delegate dlg)
		{
			ArgumentNullException.ThrowIfNull (dlg);
			return dlg;
		}
	}
}
