// Stand-in for Google.Android.Material.Snackbar.Snackbar (Google.Android.Material): a short message
// with an optional action; PerformAction runs the action as a tap would.
using Android.Runtime;
using Android.Views;

namespace Google.Android.Material.Snackbar
{
	[Register ("com/google/android/material/snackbar/Snackbar", DoNotGenerateAcw = true)]
	public class Snackbar : BaseTransientBottomBar
	{
		Action<View> action;

		Snackbar (View view, string text, int duration)
		{
			View = view;
			Text = text;
			Duration = duration;
		}

		public View View { get; }

		public string Text { get; private set; }

		public string ActionText { get; private set; }

		public static Snackbar LastShown { get; private set; }

		public static Snackbar Make (View view, string text, int duration) => new Snackbar (view, text, duration);

		public static Snackbar Make (View view, int resId, int duration) => new Snackbar (view, view.Context.Resources.GetString (resId), duration);

		public Snackbar SetText (string message)
		{
			Text = message;
			return this;
		}

		public Snackbar SetAction (string text, Action<View> clickHandler)
		{
			ActionText = text;
			action = clickHandler;
			return this;
		}

		/// <summary>
		/// The color is ignored here, unlike the library, which colors the action text with it.
		/// </summary>
		public Snackbar SetActionTextColor (global::Android.Graphics.Color color) => this;

		public override void Show ()
		{
			base.Show ();
			LastShown = this;
		}

		public void PerformAction ()
		{
			action?.Invoke (View);
			Dismiss ();
		}
	}
}
