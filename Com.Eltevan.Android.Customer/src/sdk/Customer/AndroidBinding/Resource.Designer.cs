using _Microsoft.Android.Resource.Designer;

namespace sdk.Customer.AndroidBinding {

	public class Resource : _Microsoft.Android.Resource.Designer.Resource {

		static Resource () {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
		}
	}
}
