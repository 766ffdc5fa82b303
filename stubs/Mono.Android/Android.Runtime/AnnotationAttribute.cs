// Stand-in for Android.Runtime.AnnotationAttribute (Mono.Android): names the Java annotation that a
// bound attribute class mirrors.
namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = false)]
	public sealed class AnnotationAttribute : Attribute
	{
		public AnnotationAttribute (string javaName)
		{
			JavaName = javaName;
		}

		public string JavaName { get; }
	}
}
