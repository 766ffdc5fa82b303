// Stand-in for Android.Widget.IFilterable (Mono.Android).
using Android.Runtime;

namespace Android.Widget
{
	[Register ("android/widget/Filterable", "", "Android.Widget.IFilterableInvoker")]
	public interface IFilterable : IJavaObject
	{
		Filter Filter { get; }
	}
}
