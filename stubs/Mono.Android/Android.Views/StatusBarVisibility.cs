// Stand-in for Android.Views.StatusBarVisibility (Mono.Android): the system UI flags of a view.
namespace Android.Views
{
	[Flags]
	public enum StatusBarVisibility
	{
		Visible = 0,
		Hidden = 1,
	}
}
