// Stand-in for Android.Views.InputMethods.ImeAction (Mono.Android): the keyboard's action key.
namespace Android.Views.InputMethods
{
	[Flags]
	public enum ImeAction
	{
		Unspecified = 0,
		None = 1,
		Go = 2,
		Search = 3,
		Send = 4,
		Next = 5,
		Done = 6,
		Previous = 7,
		ImeMaskAction = 255,
	}
}
