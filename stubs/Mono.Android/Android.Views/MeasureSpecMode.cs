// Stand-in for Android.Views.MeasureSpecMode (Mono.Android): the mode of a View.MeasureSpec.
namespace Android.Views
{
	public enum MeasureSpecMode
	{
		Unspecified = 0,
		Exactly = 1073741824,
		AtMost = -2147483648,
	}
}
