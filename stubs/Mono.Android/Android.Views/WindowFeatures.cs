// Stand-in for Android.Views.WindowFeatures (Mono.Android).
namespace Android.Views
{
	public enum WindowFeatures
	{
		OptionsPanel = 0,
		NoTitle = 1,
		Progress = 2,
		ActionBar = 8,
		ActionBarOverlay = 9,
		ContentTransitions = 12,
	}
}
