// Stand-in for Java.Util.IEventListener (Mono.Android): the binding of java.util.EventListener, a
// marker interface.
using Android.Runtime;
using Java.Interop;

namespace Java.Util
{
	[Register ("java/util/EventListener", "", "Java.Util.IEventListenerInvoker")]
	public interface IEventListener : IJavaObject, IJavaPeerable
	{
	}
}
