// Stand-in for Android.OS.IParcelable (Mono.Android): an object that can be put in a bundle.
using Android.Runtime;
using Java.Interop;

namespace Android.OS
{
	[Register ("android/os/Parcelable", "", "Android.OS.IParcelableInvoker")]
	public interface IParcelable : IJavaObject, IJavaPeerable
	{
	}
}
