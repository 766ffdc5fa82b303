// Stand-in for Android.Runtime.ResourceIdManager (Mono.Android): brings a library's resource ids in
// line with the app's. The stand-in has no packaged app resources, so there is nothing to update.
namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		public static void UpdateIdValues ()
		{
		}
	}
}
