// Stand-in for Java.Lang.ICloneable (Mono.Android): the binding of java.lang.Cloneable, a marker
// interface.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Cloneable", "", "Java.Lang.ICloneableInvoker")]
	public interface ICloneable : IJavaObject, IJavaPeerable
	{
	}
}
