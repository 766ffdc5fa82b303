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

		/// <summary>A reference of the given kind; the stand-in runtime keeps no kinds of reference.</summary>
		public JniObjectReference (IntPtr handle, JniObjectReferenceType type) : this (handle) { }

		public IntPtr Handle { get; }

		public bool IsValid => Handle != IntPtr.Zero;
	}
}
