// Stand-in for Android.Content.IDialogInterfaceOnClickListener (Mono.Android).
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/DialogInterface$OnClickListener", "", "Android.Content.IDialogInterfaceOnClickListenerInvoker")]
	public interface IDialogInterfaceOnClickListener : IJavaObject
	{
		void OnClick (IDialogInterface dialog, int which);
	}
}
