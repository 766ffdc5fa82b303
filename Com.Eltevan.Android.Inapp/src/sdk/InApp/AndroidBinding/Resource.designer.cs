#pragma warning disable 1591

namespace sdk.InApp.AndroidBinding {
	
	
	/// <summary>Fallback class for handling un-linked resource references.</summary>
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
		
	    /// <summary>
        ///  Static constructor to ensure that any nested classes (e.g. Resource.String) which
        ///  might have static constructors of their own are linked.
        /// </summary>
        static Resource() {
	        global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
	}
}
#pragma warning restore 1591
