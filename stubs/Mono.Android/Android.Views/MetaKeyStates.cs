// Stand-in for Android.Views.MetaKeyStates (Mono.Android).
namespace Android.Views
{
	[Flags]
	public enum MetaKeyStates
	{
		None = 0,
		ShiftOn = 1,
		AltOn = 2,
	}
}
