// Stand-in for Android.Views.KeyEventActions (Mono.Android).
namespace Android.Views
{
	public enum KeyEventActions
	{
		Down = 0,
		Up = 1,
		Multiple = 2,
	}
}
