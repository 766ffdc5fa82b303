// Stand-in for Android.Content.Res.UiMode (Mono.Android).
namespace Android.Content.Res
{
	[Flags]
	public enum UiMode
	{
		TypeUndefined = 0,
		TypeNormal = 1,
		NightUndefined = 0,
		NightNo = 16,
		NightYes = 32,
		NightMask = 48,
		TypeMask = 15,
	}
}
