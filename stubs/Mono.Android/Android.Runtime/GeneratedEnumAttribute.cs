// Stand-in for Android.Runtime.GeneratedEnumAttribute (Mono.Android): marks a parameter or result that
// the binding turned from a Java int into an enum.
namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}
}
