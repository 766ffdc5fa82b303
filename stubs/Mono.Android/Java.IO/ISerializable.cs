// Stand-in for Java.IO.ISerializable (Mono.Android): the binding of java.io.Serializable, a marker
// interface.
using Android.Runtime;
using Java.Interop;

namespace Java.IO
{
	[Register ("java/io/Serializable", "", "Java.IO.ISerializableInvoker")]
	public interface ISerializable : IJavaObject, IJavaPeerable
	{
	}
}
