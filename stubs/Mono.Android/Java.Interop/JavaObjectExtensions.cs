// Stand-in for Java.Interop.JavaObjectExtensions (Mono.Android): JavaCast, the cast of a peer to another
// bound type (here the peer itself, where it is of that type).
using Android.Runtime;

namespace Java.Interop
{
	public static class JavaObjectExtensions
	{
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject => Android.Runtime.Extensions.JavaCast<TResult> (instance);
	}
}
