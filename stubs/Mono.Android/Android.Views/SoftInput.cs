// Stand-in for Android.Views.SoftInput (Mono.Android).
namespace Android.Views
{
	[Flags]
	public enum SoftInput
	{
		Unspecified = 0,
		StateUnchanged = 1,
		StateHidden = 2,
		StateAlwaysHidden = 3,
		StateVisible = 4,
		StateAlwaysVisible = 5,
		AdjustResize = 16,
		AdjustPan = 32,
		AdjustNothing = 48,
	}
}
