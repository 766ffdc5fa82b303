// Stand-in for Java.Interop.JniObjectReferenceType (Java.Interop): the kinds of JNI reference
// that bindings name.
namespace Java.Interop
{
	public enum JniObjectReferenceType
	{
		Invalid = 0,
		Local = 1,
	}
}
