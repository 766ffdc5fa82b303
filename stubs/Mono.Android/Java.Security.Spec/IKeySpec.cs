// Stand-in for Java.Security.Spec.IKeySpec (Mono.Android): the binding of the Java interface
// java.security.spec.KeySpec; bindings name it in their signatures and call none of its members yet.
using Android.Runtime;
using Java.Interop;

namespace Java.Security.Spec
{
	[Register ("java/security/spec/KeySpec", "", "Java.Security.Spec.IKeySpecInvoker")]
	public interface IKeySpec : IJavaObject, IJavaPeerable
	{
	}
}
