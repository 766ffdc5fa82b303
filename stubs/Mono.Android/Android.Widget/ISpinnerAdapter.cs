// Stand-in for Android.Widget.ISpinnerAdapter (Mono.Android).
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/SpinnerAdapter", "", "Android.Widget.ISpinnerAdapterInvoker")]
	public interface ISpinnerAdapter : IAdapter
	{
		View GetDropDownView (int position, View convertView, ViewGroup parent);
	}
}
