// Stand-in for Android.Views.IWindowManager (Mono.Android).
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/WindowManager", "", "Android.Views.IWindowManagerInvoker")]
	public interface IWindowManager : IViewManager
	{
		Display DefaultDisplay { get; }
	}
}
