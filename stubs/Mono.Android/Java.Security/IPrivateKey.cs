// Stand-in for Java.Security.IPrivateKey (Mono.Android): the binding of the Java interface
// java.security.PrivateKey; bindings name it in their signatures and call none of its members yet.
using Android.Runtime;
using Java.Interop;

namespace Java.Security
{
	[Register ("java/security/PrivateKey", "", "Java.Security.IPrivateKeyInvoker")]
	public interface IPrivateKey : IKey
	{
	}
}
