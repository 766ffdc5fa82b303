// Stand-in for Android.Util.IAttributeSet (Mono.Android): the binding of the interface android.util.AttributeSet.
using Android.Runtime;
using Java.Interop;

namespace Android.Util
{
	[Register ("android/util/AttributeSet", "", "Android.Util.IAttributeSetInvoker")]
	public interface IAttributeSet : IJavaObject, IJavaPeerable
	{
	}
}
