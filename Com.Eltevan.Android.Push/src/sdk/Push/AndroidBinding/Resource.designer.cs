#pragma warning disable CS1591

namespace sdk.Push.AndroidBinding
{
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource
	{
		static Resource()
		{
			// Runs once before any member is used, so resource IDs update first.
			global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
		}
	}
}
#pragma warning restore CS1591
