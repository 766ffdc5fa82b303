// Stand-in for AndroidX.Lifecycle.ILifecycleOwner (AndroidX): something with a lifecycle.
using Android.Runtime;

namespace AndroidX.Lifecycle
{
	[Register ("androidx/lifecycle/LifecycleOwner", "", "AndroidX.Lifecycle.ILifecycleOwnerInvoker")]
	public interface ILifecycleOwner : IJavaObject
	{
		Lifecycle Lifecycle { get; }
	}
}
