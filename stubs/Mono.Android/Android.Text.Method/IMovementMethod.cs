// Stand-in for Android.Text.Method.IMovementMethod (Mono.Android).
using Android.Runtime;

namespace Android.Text.Method
{
	/// <summary>
	/// Declares none of the real MovementMethod's members, such as OnTouchEvent.
	/// </summary>
	[Register ("android/text/method/MovementMethod", "", "Android.Text.Method.IMovementMethodInvoker")]
	public interface IMovementMethod : IJavaObject
	{
	}
}
