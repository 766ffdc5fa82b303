// Stand-in for Android.App.Dialog (Mono.Android): a small window over an activity, with its own content
// view. It keeps whether it is showing (the activity thread keeps the dialogs showing); cancelling or
// dismissing it tells its listeners.
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	[Register ("android/app/Dialog", DoNotGenerateAcw = true)]
	public class Dialog : Java.Lang.Object, IDialogInterface
	{
		IDialogInterfaceOnCancelListener cancelListener;
		IDialogInterfaceOnDismissListener dismissListener;
		IDialogInterfaceOnKeyListener keyListener;
		Window window;

		protected Dialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Dialog (Context context) : this (context, 0) { }

		/// <summary>As on the platform, a dialog needs a context: without one it throws.</summary>
		public Dialog (Context context, int themeResId)
		{
			Context = context ?? throw new Java.Lang.NullPointerException ("Attempt to read the theme of a null Context");
			ThemeResId = themeResId;
		}

		public Context Context { get; }

		public int ThemeResId { get; }

		public Window Window => window ??= new Window (Context);

		public bool IsShowing { get; private set; }

		public bool Cancelable { get; private set; } = true;

		public bool CanceledOnTouchOutside { get; private set; } = true;

		public LayoutInflater LayoutInflater => LayoutInflater.From (Context);

		public event EventHandler ShowEvent;

		public event EventHandler CancelEvent;

		public event EventHandler DismissEvent;

		public event EventHandler<DialogKeyEventArgs> KeyPress;

		protected virtual void OnCreate (Android.OS.Bundle savedInstanceState) { }

		protected virtual void OnStart () { }

		protected virtual void OnStop () { }

		bool created;

		public virtual void SetContentView (int layoutResID) => Window.SetContentView (layoutResID);

		public virtual void SetContentView (View view) => Window.SetContentView (view);

		public T FindViewById<T> (int id) where T : View => Window.FindViewById (id) as T;

		public View FindViewById (int id) => Window.FindViewById (id);

		public void SetTitle (string title) => Title = title;

		public string Title { get; private set; }

		public void SetCancelable (bool flag) => Cancelable = flag;

		public void SetCanceledOnTouchOutside (bool cancel) => CanceledOnTouchOutside = cancel;

		public void SetOnCancelListener (IDialogInterfaceOnCancelListener listener) => cancelListener = listener;

		public void SetOnDismissListener (IDialogInterfaceOnDismissListener listener) => dismissListener = listener;

		public void SetOnKeyListener (IDialogInterfaceOnKeyListener listener) => keyListener = listener;

		public virtual void Show ()
		{
			if (IsShowing)
				return;
			if (!created) {
				created = true;
				OnCreate (null);
			}
			IsShowing = true;
			OnStart ();
			Window.Attach ();
			ActivityThread.Shown (this);
			ShowEvent?.Invoke (this, EventArgs.Empty);
		}

		/// <summary>
		/// Hide does nothing in this stub, so IsShowing stays true and the window stays attached.
		/// On Android, Hide makes the dialog's window invisible without dismissing it.
		/// </summary>
		public void Hide () { }

		public virtual void Dismiss ()
		{
			if (!IsShowing)
				return;
			IsShowing = false;
			Window.Detach ();
			ActivityThread.Dismissed (this);
			OnStop ();
			dismissListener?.OnDismiss (this);
			DismissEvent?.Invoke (this, EventArgs.Empty);
		}

		public virtual void Cancel ()
		{
			cancelListener?.OnCancel (this);
			CancelEvent?.Invoke (this, EventArgs.Empty);
			Dismiss ();
		}

		/// <summary>Back: a cancelable dialog is cancelled.</summary>
		public virtual void OnBackPressed ()
		{
			if (Cancelable)
				Cancel ();
		}

		public virtual bool DispatchKeyEvent (KeyEvent e)
		{
			if (keyListener != null && keyListener.OnKey (this, e.KeyCode, e))
				return true;
			if (KeyPress != null) {
				var args = new DialogKeyEventArgs (true, e.KeyCode, e);
				KeyPress (this, args);
				if (args.Handled)
					return true;
			}
			if (e.KeyCode == Keycode.Back && e.Action == KeyEventActions.Up) {
				OnBackPressed ();
				return true;
			}
			return Window.DecorView.DispatchKeyEvent (e);
		}

		public class DialogKeyEventArgs : EventArgs
		{
			public DialogKeyEventArgs (bool handled, Keycode keyCode, KeyEvent e) { Handled = handled; KeyCode = keyCode; Event = e; }
			public bool Handled { get; set; }
			public Keycode KeyCode { get; }
			public KeyEvent Event { get; }
		}
	}
}
