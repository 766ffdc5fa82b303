// Stand-in for Android.Views.InputMethods.HideSoftInputFlags (Mono.Android).
namespace Android.Views.InputMethods
{
	[Flags]
	public enum HideSoftInputFlags
	{
		None = 0,
		ImplicitOnly = 1,
		NotAlways = 2,
	}
}
