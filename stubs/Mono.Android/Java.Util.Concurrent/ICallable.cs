// Stand-in for Java.Util.Concurrent.ICallable (Mono.Android): the binding of
// java.util.concurrent.Callable; bindings name it in their signatures and call none of its members yet.
using Android.Runtime;
using Java.Interop;

namespace Java.Util.Concurrent
{
	[Register ("java/util/concurrent/Callable", "", "Java.Util.Concurrent.ICallableInvoker")]
	public interface ICallable : IJavaObject, IJavaPeerable
	{
	}
}
