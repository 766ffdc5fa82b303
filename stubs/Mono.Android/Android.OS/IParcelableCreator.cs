// Stand-in for Android.OS.IParcelableCreator (Mono.Android): the binding of the interface android.os.Parcelable.Creator.
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
	[Register ("android/os/Parcelable$Creator", "", "Android.OS.IParcelableCreatorInvoker")]
	public interface IParcelableCreator : IJavaObject, IJavaPeerable
	{
	}
}
