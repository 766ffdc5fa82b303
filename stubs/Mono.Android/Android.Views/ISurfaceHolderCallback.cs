// Stand-in for Android.Views.ISurfaceHolderCallback (Mono.Android): the binding of the interface android.view.SurfaceHolder.Callback.
using Android.Runtime;
using Java.Interop;

namespace Android.Views
{
	[Register ("android/view/SurfaceHolder$Callback", "", "Android.Views.ISurfaceHolderCallbackInvoker")]
	public interface ISurfaceHolderCallback : IJavaObject, IJavaPeerable
	{
	}
}
