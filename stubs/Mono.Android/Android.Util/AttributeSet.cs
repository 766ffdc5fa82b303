// Part of the Android.Util stand-in (Mono.Android): the namespaces of layout attributes.
namespace Android.Util
{
	public static class AttributeSet
	{
		public const string AndroidNs = "http://schemas.android.com/apk/res/android";
		public const string AutoNs = "http://schemas.android.com/apk/res-auto";
	}
}
