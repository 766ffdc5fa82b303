// Stand-in for Android.Text.Method.ITransformationMethod (Mono.Android): how a text view shows its text.
using Android.Runtime;

namespace Android.Text.Method
{
	[Register ("android/text/method/TransformationMethod", "", "Android.Text.Method.ITransformationMethodInvoker")]
	public interface ITransformationMethod : IJavaObject
	{
		Java.Lang.ICharSequence GetTransformationFormatted (Java.Lang.ICharSequence source, Android.Views.View view);
	}
}
