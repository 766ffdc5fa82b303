// Stand-in for Android.Content.FileCreationMode (Mono.Android).
namespace Android.Content
{
	[Flags]
	public enum FileCreationMode
	{
		Private = 0,
		WorldReadable = 1,
		WorldWriteable = 2,
		Append = 32768,
		MultiProcess = 4,
	}
}
