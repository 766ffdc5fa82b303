// Stand-in for Java.Security.IKey (Mono.Android): the binding of the Java interface
// java.security.Key; bindings name it in their signatures and call none of its members yet.
using Android.Runtime;
using Java.Interop;

namespace Java.Security
{
	[Register ("java/security/Key", "", "Java.Security.IKeyInvoker")]
	public interface IKey : Java.IO.ISerializable
	{
	}
}
