#pragma warning disable 1591

namespace Com.Melnodex.Onboarding.Capturer
{
	[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/ImageProcessor", "", "Com.Melnodex.Onboarding.Capturer.IImageProcessorInvoker")]
	public partial interface IImageProcessor : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
	}
}
