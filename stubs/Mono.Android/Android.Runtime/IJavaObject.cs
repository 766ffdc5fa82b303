// Stand-in for Android.Runtime.IJavaObject (Mono.Android): a managed object that holds a handle of a
// Java object.
namespace Android.Runtime
{
	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}
}
