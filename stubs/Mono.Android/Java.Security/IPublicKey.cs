// Stand-in for Java.Security.IPublicKey (Mono.Android): the binding of the Java interface
// java.security.PublicKey; bindings name it in their signatures and call none of its members yet.
using Android.Runtime;
using Java.Interop;

namespace Java.Security
{
	[Register ("java/security/PublicKey", "", "Java.Security.IPublicKeyInvoker")]
	public interface IPublicKey : IKey
	{
	}
}
