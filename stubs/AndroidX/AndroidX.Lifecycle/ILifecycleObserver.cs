// Stand-in for AndroidX.Lifecycle.ILifecycleObserver (AndroidX).
using Android.Runtime;

namespace AndroidX.Lifecycle
{
	[Register ("androidx/lifecycle/LifecycleObserver", "", "AndroidX.Lifecycle.ILifecycleObserverInvoker")]
	public interface ILifecycleObserver : IJavaObject
	{
	}
}
