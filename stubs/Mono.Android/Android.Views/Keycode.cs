// Stand-in for Android.Views.Keycode (Mono.Android): the key codes the app names and their neighbours.
namespace Android.Views
{
	public enum Keycode
	{
		Unknown = 0,
		Back = 4,
		Num0 = 7,
		Num1 = 8,
		Num2 = 9,
		Num3 = 10,
		Num4 = 11,
		Num5 = 12,
		Num6 = 13,
		Num7 = 14,
		Num8 = 15,
		Num9 = 16,
		A = 29,
		Z = 54,
		Comma = 55,
		Period = 56,
		Tab = 61,
		Space = 62,
		Enter = 66,
		Del = 67,
		Menu = 82,
		NumpadDot = 158,
		NumpadComma = 159,
		NumpadEnter = 160,
	}
}
