// Stand-in for Android.Widget.ICheckable (Mono.Android).
using Android.Runtime;

namespace Android.Widget
{
	[Register ("android/widget/Checkable", "", "Android.Widget.ICheckableInvoker")]
	public interface ICheckable : IJavaObject
	{
		bool Checked { get; set; }

		void Toggle ();
	}
}
