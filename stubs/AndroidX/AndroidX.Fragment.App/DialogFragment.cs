// Stand-in for AndroidX.Fragment.App.DialogFragment (AndroidX): a fragment shown in a dialog. Show adds
// it to a manager with no container; the dialog is made before its view, which becomes the dialog's
// content; the dialog shows while the fragment is started, and Dismiss removes it.
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Fragment.App
{
	[Register ("androidx/fragment/app/DialogFragment", DoNotGenerateAcw = true)]
	public class DialogFragment : Fragment, IDialogInterfaceOnCancelListener, IDialogInterfaceOnDismissListener
	{
		protected DialogFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public DialogFragment () { }

		public Dialog Dialog { get; private set; }

		public bool Cancelable { get; set; } = true;

		public bool ShowsDialog { get; set; } = true;

		public int Theme { get; private set; }

		public int Style { get; private set; }

		/// <summary>
		/// Only stores the values here; AndroidX also applies the style to the dialog (no title, no
		/// frame, no input) and may pick a theme when theme is 0.
		/// </summary>
		public void SetStyle (int style, int theme)
		{
			Style = style;
			Theme = theme;
		}

		public const int StyleNormal = 0;
		public const int StyleNoTitle = 1;
		public const int StyleNoFrame = 2;
		public const int StyleNoInput = 3;

		public Dialog RequireDialog () => Dialog ?? throw new Java.Lang.IllegalStateException ($"DialogFragment {this} does not have a Dialog.");

		public virtual Dialog OnCreateDialog (Bundle savedInstanceState) => new Dialog (RequireContext (), Theme);

		public virtual void Show (FragmentManager manager, string tag) => manager.BeginTransaction ().Add (this, tag).Commit ();

		public virtual int Show (FragmentTransaction transaction, string tag) => transaction.Add (this, tag).Commit ();

		/// <summary>
		/// Same as Show here; AndroidX uses commitNow, so the fragment is added before ShowNow
		/// returns.
		/// </summary>
		public void ShowNow (FragmentManager manager, string tag) => Show (manager, tag);

		public virtual void Dismiss () => Manager?.BeginTransaction ().Remove (this).Commit ();

		public virtual void DismissAllowingStateLoss () => Dismiss ();

		/// <summary>The dialog is made here, before the view, so that OnCreateView finds it.</summary>
		public override LayoutInflater OnGetLayoutInflater (Bundle savedInstanceState)
		{
			if (ShowsDialog && Dialog == null)
				Dialog = OnCreateDialog (savedInstanceState);
			return base.OnGetLayoutInflater (savedInstanceState);
		}

		public override void OnActivityCreated (Bundle savedInstanceState)
		{
			base.OnActivityCreated (savedInstanceState);
			if (!ShowsDialog)
				return;
			Dialog ??= OnCreateDialog (savedInstanceState);
			if (View != null)
				Dialog.SetContentView (View);
			Dialog.SetCancelable (Cancelable);
			Dialog.SetOnCancelListener (this);
			Dialog.SetOnDismissListener (this);
		}

		public override void OnStart ()
		{
			base.OnStart ();
			Dialog?.Show ();
		}

		public override void OnStop ()
		{
			base.OnStop ();
			Dialog?.Hide ();
		}

		public override void OnDestroyView ()
		{
			base.OnDestroyView ();
			var dialog = Dialog;
			Dialog = null;
			if (dialog != null && dialog.IsShowing)
				dialog.Dismiss ();
		}

		public virtual void OnCancel (IDialogInterface dialog) { }

		public virtual void OnDismiss (IDialogInterface dialog)
		{
			if (Manager != null && !IsRemoving && Dialog != null)
				Dismiss ();
		}
	}
}
