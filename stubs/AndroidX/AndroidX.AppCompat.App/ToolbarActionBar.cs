// Part of the AndroidX stand-in: the action bar that a toolbar stands for; it shows and hides the toolbar.
using Android.Views;

namespace AndroidX.AppCompat.App
{
	internal sealed class ToolbarActionBar : ActionBar
	{
		readonly AndroidX.AppCompat.Widget.Toolbar toolbar;

		public ToolbarActionBar (AndroidX.AppCompat.Widget.Toolbar toolbar)
		{
			this.toolbar = toolbar;
		}

		public override string Title { get => toolbar.Title; set => toolbar.Title = value; }

		public override string Subtitle { get => toolbar.Subtitle; set => toolbar.Subtitle = value; }

		public override bool IsShowing { get => toolbar.Visibility == ViewStates.Visible; protected set { } }

		public override void Show () => toolbar.Visibility = ViewStates.Visible;

		public override void Hide () => toolbar.Visibility = ViewStates.Gone;
	}
}
