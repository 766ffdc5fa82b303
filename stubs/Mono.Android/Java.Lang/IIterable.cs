// Stand-in for Java.Lang.IIterable (Mono.Android): java.lang.Iterable.
using System.Collections;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Iterable", "", "Java.Lang.IIterableInvoker")]
	public interface IIterable : IJavaObject, IEnumerable
	{
	}
}
