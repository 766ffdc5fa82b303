// Stand-in for Android.Content.IDialogInterfaceOnCancelListener (Mono.Android).
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/DialogInterface$OnCancelListener", "", "Android.Content.IDialogInterfaceOnCancelListenerInvoker")]
	public interface IDialogInterfaceOnCancelListener : IJavaObject
	{
		void OnCancel (IDialogInterface dialog);
	}
}
