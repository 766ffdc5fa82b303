// Stand-in for Android.Views.ISurfaceHolder (Mono.Android): the binding of the interface android.view.SurfaceHolder.
using Android.Runtime;
using Java.Interop;

namespace Android.Views
{
	[Register ("android/view/SurfaceHolder", "", "Android.Views.ISurfaceHolderInvoker")]
	public interface ISurfaceHolder : IJavaObject, IJavaPeerable
	{
	}
}
