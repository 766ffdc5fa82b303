// Stand-in for AndroidX.Lifecycle.ILifecycleEventObserver (AndroidX): hears each lifecycle event.
using Android.Runtime;

namespace AndroidX.Lifecycle
{
	[Register ("androidx/lifecycle/LifecycleEventObserver", "", "AndroidX.Lifecycle.ILifecycleEventObserverInvoker")]
	public interface ILifecycleEventObserver : ILifecycleObserver
	{
		void OnStateChanged (ILifecycleOwner source, Lifecycle.Event e);
	}
}
