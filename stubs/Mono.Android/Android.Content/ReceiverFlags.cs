// Stand-in for Android.Content.ReceiverFlags (Mono.Android).
namespace Android.Content
{
	[Flags]
	public enum ReceiverFlags
	{
		VisibleToInstantApps = 1,
		Exported = 2,
		NotExported = 4,
	}
}
