// Stand-in for Android.Views.IViewManager (Mono.Android): adding and removing a view.
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/ViewManager", "", "Android.Views.IViewManagerInvoker")]
	public interface IViewManager : IJavaObject
	{
		void AddView (View view, ViewGroup.LayoutParams @params);

		void RemoveView (View view);

		void UpdateViewLayout (View view, ViewGroup.LayoutParams @params);
	}
}
