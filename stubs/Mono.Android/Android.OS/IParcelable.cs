// Stand-in for Android.OS.IParcelable (Mono.Android): the binding of the interface android.os.Parcelable.
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
	[Register ("android/os/Parcelable", "", "Android.OS.IParcelableInvoker")]
	public interface IParcelable : IJavaObject, IJavaPeerable
	{
	}
}
