// Stand-in for Android.Views.IMenuItem (Mono.Android): an item of a menu.
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/MenuItem", "", "Android.Views.IMenuItemInvoker")]
	public interface IMenuItem : IJavaObject
	{
		int ItemId { get; }

		/// <summary>
		/// A string here; Mono.Android types it as ICharSequence.
		/// </summary>
		string TitleFormatted { get; }

		bool IsVisible { get; }

		bool IsEnabled { get; }

		IMenuItem SetVisible (bool visible);

		IMenuItem SetEnabled (bool enabled);

		IMenuItem SetTitle (string title);

		IMenuItem SetIcon (Drawable icon);

		IMenuItem SetIcon (int iconRes);

		View ActionView { get; }
	}
}
