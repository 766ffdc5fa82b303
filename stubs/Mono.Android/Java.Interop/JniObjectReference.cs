// Stand-in for Java.Interop.JniObjectReference (Mono.Android / Java.Interop): a JNI reference, here
// only the handle that the stand-in runtime handed out.
namespace Java.Interop
{
	public readonly struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }

		public bool IsValid => Handle != IntPtr.Zero;
	}
}
