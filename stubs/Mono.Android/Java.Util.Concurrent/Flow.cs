// Stand-in for Java.Util.Concurrent.Flow (Mono.Android): the holder of the reactive-stream interfaces,
// which the app imports statically and uses nothing of.
using Android.Runtime;

namespace Java.Util.Concurrent
{
	[Register ("java/util/concurrent/Flow", DoNotGenerateAcw = true)]
	public sealed class Flow : Java.Lang.Object
	{
		Flow () { }
	}
}
