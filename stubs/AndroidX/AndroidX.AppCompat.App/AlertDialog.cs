// Stand-in for AndroidX.AppCompat.App.AlertDialog (AndroidX): a dialog with a title, a message or a
// view, and up to three buttons or a list of items; a button or item click (PerformButtonClick with
// the button, or the item's index, as the user would) runs its handler and dismisses the dialog.
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/AlertDialog", DoNotGenerateAcw = true)]
	public class AlertDialog : AppCompatDialog
	{
		readonly Dictionary<int, (string text, EventHandler<DialogClickEventArgs> handler)> buttons = new ();

		protected AlertDialog (Context context) : base (context) { }

		protected AlertDialog (Context context, int themeResId) : base (context, themeResId) { }

		public string Message { get; private set; }

		public View CustomView { get; private set; }

		public void SetMessage (string message) => Message = message;

		public void SetView (View view) => CustomView = view;

		public void SetButton (int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => buttons [whichButton] = (text, handler);

		/// <summary>
		/// Keeps the items as text by index, with no list view, unlike AndroidX, which shows them
		/// in a ListView; an item is clicked through PerformButtonClick with its index.
		/// </summary>
		internal void SetItems (string [] items, EventHandler<DialogClickEventArgs> handler)
		{
			for (int i = 0; i < items.Length; i++)
				buttons [i] = (items [i], handler);
		}

		public string GetButtonText (int whichButton) => buttons.TryGetValue (whichButton, out var b) ? b.text : null;

		public const int ButtonPositive = -1;
		public const int ButtonNegative = -2;
		public const int ButtonNeutral = -3;

		public void PerformButtonClick (int whichButton)
		{
			if (buttons.TryGetValue (whichButton, out var b))
				b.handler?.Invoke (this, new DialogClickEventArgs (whichButton));
			Dismiss ();
		}

		public override void Show ()
		{
			// Here the custom view becomes the whole content; AndroidX places it in a panel below
			// the title and message and above the buttons.
			if (CustomView != null && CustomView.Parent == null)
				SetContentView (CustomView);
			base.Show ();
		}

		[Register ("androidx/appcompat/app/AlertDialog$Builder", DoNotGenerateAcw = true)]
		public class Builder : Java.Lang.Object
		{
			readonly Context context;
			readonly int theme;
			readonly List<Action<AlertDialog>> steps = new ();

			public Builder (Context context) : this (context, 0) { }

			public Builder (Context context, int themeResId)
			{
				this.context = context;
				theme = themeResId;
			}

			public Context Context => context;

			Builder Step (Action<AlertDialog> step)
			{
				steps.Add (step);
				return this;
			}

			string Text (int resId) => context.Resources.GetString (resId);

			public Builder SetTitle (string title) => Step (d => d.SetTitle (title));

			public Builder SetTitle (int titleId) => SetTitle (Text (titleId));

			public Builder SetMessage (string message) => Step (d => d.SetMessage (message));

			public Builder SetMessage (int messageId) => SetMessage (Text (messageId));

			public Builder SetView (View view) => Step (d => d.SetView (view));

			public Builder SetView (int layoutResId) => Step (d => d.SetView (LayoutInflater.From (context).Inflate (layoutResId, null)));

			public Builder SetCancelable (bool cancelable) => Step (d => d.SetCancelable (cancelable));

			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) => Step (d => d.SetButton (ButtonPositive, text, handler));

			public Builder SetPositiveButton (int textId, EventHandler<DialogClickEventArgs> handler) => SetPositiveButton (Text (textId), handler);

			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) => Step (d => d.SetButton (ButtonNegative, text, handler));

			public Builder SetNegativeButton (int textId, EventHandler<DialogClickEventArgs> handler) => SetNegativeButton (Text (textId), handler);

			public Builder SetItems (string [] items, EventHandler<DialogClickEventArgs> handler) => Step (d => d.SetItems (items, handler));

			public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) => Step (d => d.SetButton (ButtonNeutral, text, handler));

			public Builder SetOnDismissListener (IDialogInterfaceOnDismissListener listener) => Step (d => d.SetOnDismissListener (listener));

			public Builder SetOnCancelListener (IDialogInterfaceOnCancelListener listener) => Step (d => d.SetOnCancelListener (listener));

			public AlertDialog Create ()
			{
				var dialog = new AlertDialog (context, theme);
				foreach (var step in steps)
					step (dialog);
				return dialog;
			}

			public AlertDialog Show ()
			{
				var dialog = Create ();
				dialog.Show ();
				return dialog;
			}
		}
	}
}
