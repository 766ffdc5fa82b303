// Stand-in for Android.App.DialogFragment (Mono.Android): the platform's own (older) dialog fragment.
// Shown over an activity it is attached to it and shows the dialog it makes; Dismiss closes it.
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/DialogFragment", DoNotGenerateAcw = true)]
	public class DialogFragment : Fragment
	{
		public DialogFragment () { }

		protected DialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Dialog Dialog { get; private set; }

		public bool Cancelable { get; set; } = true;

		public virtual Dialog OnCreateDialog (Bundle savedInstanceState) => new Dialog (Activity);

		public void Show (Activity activity, string tag)
		{
			Activity = activity;
			Tag = tag;
			OnAttach (activity);
			OnCreate (null);
			Dialog = OnCreateDialog (null);
			Dialog.SetCancelable (Cancelable);
			OnStart ();
			Dialog.Show ();
			OnResume ();
		}

		public virtual void Dismiss ()
		{
			if (Dialog == null)
				return;
			OnPause ();
			Dialog.Dismiss ();
			Dialog = null;
			OnStop ();
			OnDestroy ();
			OnDetach ();
		}
	}
}
