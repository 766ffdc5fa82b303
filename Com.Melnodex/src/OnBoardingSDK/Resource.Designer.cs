#pragma warning disable 1591

// Suppress ILLink trim analysis warnings for this class
[assembly: global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute (
    "ReflectionAnalysis",
    "IL2092:DynamicallyAccessedMembers",
    Scope = "member",
    Target = "OnBoardingSDK.Resource.#cctor()")]
[assembly: global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute (
    "ReflectionAnalysis",
    "IL2026:RequiresUnreferencedCode",
    Scope = "member",
    Target = "OnBoardingSDK.Resource.#cctor()")]

namespace OnBoardingSDK {
	public class Resource : global::_Microsoft.Android.Resource.Designer.Resource {
		
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
	}
}
#pragma warning restore 1591
