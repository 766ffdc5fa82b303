// Stand-in for Android.Webkit.JavascriptInterfaceAttribute (Mono.Android): a method a page's script may call.
namespace Android.Webkit
{
	[AttributeUsage (AttributeTargets.Method, AllowMultiple = false)]
	public sealed class JavascriptInterfaceAttribute : Attribute
	{
	}
}
