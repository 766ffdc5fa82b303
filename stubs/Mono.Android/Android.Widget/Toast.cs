// Stand-in for Android.Widget.Toast (Mono.Android): a short message. Nothing draws: a shown toast is
// kept as the last one shown (LastShown) and written to the log.
using Android.Content;
using Android.Runtime;

namespace Android.Widget
{
	[Register ("android/widget/Toast", DoNotGenerateAcw = true)]
	public class Toast : Java.Lang.Object
	{
		Toast (Context context, string text, ToastLength duration)
		{
			Context = context;
			Text = text;
			Duration = duration;
		}

		public Context Context { get; }

		public string Text { get; private set; }

		public ToastLength Duration { get; set; }

		public Android.Views.View View { get; set; }

		public static Toast LastShown { get; private set; }

		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (context, text, duration);

		public static Toast MakeText (Context context, Java.Lang.ICharSequence text, ToastLength duration) => new Toast (context, text?.ToString (), duration);

		public static Toast MakeText (Context context, int resId, ToastLength duration) => new Toast (context, context.Resources.GetString (resId), duration);

		public void SetText (string s) => Text = s;

		/// <summary>
		/// Empty body; Android places the toast by this gravity and offset.
		/// </summary>
		public void SetGravity (Android.Views.GravityFlags gravity, int xOffset, int yOffset) { }

		public void Show ()
		{
			LastShown = this;
			Android.Util.Log.Info ("Toast", Text);
		}

		/// <summary>
		/// Empty body; on Android this hides a showing toast.
		/// </summary>
		public void Cancel () { }
	}
}
