// Stand-in for AndroidX.AppCompat.App.ActionBar (AndroidX): the bar at the top of an activity; it
// keeps what is set on it.
using Android.Graphics.Drawables;
using Android.Runtime;

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/ActionBar", DoNotGenerateAcw = true)]
	public abstract class ActionBar : Java.Lang.Object
	{
		public virtual string Title { get; set; }

		public virtual string Subtitle { get; set; }

		public virtual bool IsShowing { get; protected set; } = true;

		public bool DisplayHomeAsUpEnabled { get; private set; }

		public bool DisplayShowTitleEnabled { get; private set; } = true;

		public bool HomeButtonEnabled { get; private set; }

		public Drawable HomeAsUpIndicator { get; private set; }

		public float Elevation { get; set; }

		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp) => DisplayHomeAsUpEnabled = showHomeAsUp;

		public void SetDisplayShowTitleEnabled (bool showTitle) => DisplayShowTitleEnabled = showTitle;

		/// <summary>
		/// Does nothing in this stub; AndroidX sets the display option that shows the home icon.
		/// </summary>
		public void SetDisplayShowHomeEnabled (bool showHome) { }

		public void SetHomeButtonEnabled (bool enabled) => HomeButtonEnabled = enabled;

		public void SetHomeAsUpIndicator (Drawable indicator) => HomeAsUpIndicator = indicator;

		public void SetHomeAsUpIndicator (int resId) => HomeAsUpIndicator = resId == 0 ? null : Android.App.Application.Context.Resources.GetDrawable (resId, null);

		public void SetTitle (int resId) => Title = Android.App.Application.Context.Resources.GetString (resId);

		public virtual void Show () => IsShowing = true;

		public virtual void Hide () => IsShowing = false;

		/// <summary>
		/// Ignored here, unlike AndroidX, which sets the bar's background.
		/// </summary>
		public void SetBackgroundDrawable (Drawable d) { }
	}
}
