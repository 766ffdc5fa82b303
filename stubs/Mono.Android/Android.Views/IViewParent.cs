// Stand-in for Android.Views.IViewParent (Mono.Android): what holds a view.
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/ViewParent", "", "Android.Views.IViewParentInvoker")]
	public interface IViewParent : IJavaObject
	{
		IViewParent Parent { get; }
	}
}
