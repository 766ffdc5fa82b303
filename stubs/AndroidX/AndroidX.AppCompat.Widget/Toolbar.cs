// Stand-in for AndroidX.AppCompat.Widget.Toolbar (AndroidX): the bar at the top of a screen; it keeps
// its title, navigation icon (set, or app:navigationIcon in its layout) and menu; a tap on the
// navigation icon (PerformNavigationClick) raises NavigationClick.
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.AppCompat.Widget
{
	[Register ("androidx/appcompat/widget/Toolbar", DoNotGenerateAcw = true)]
	public class Toolbar : ViewGroup
	{
		protected Toolbar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Toolbar (Context context) : base (context) { }

		public Toolbar (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			Title = attrs?.GetAttributeValue (null, "title");
			var icon = attrs?.GetAttributeResourceValue (null, "navigationIcon", 0) ?? 0;
			if (icon != 0)
				NavigationIcon = context.Resources.GetDrawable (icon, null);
		}

		public Toolbar (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs) { }

		public string Title { get; set; }

		public string Subtitle { get; set; }

		public Drawable NavigationIcon { get; set; }

		public Drawable Logo { get; set; }

		public IMenu Menu { get; } = new ToolbarMenu ();

		public event EventHandler<NavigationClickEventArgs> NavigationClick;

		public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

		public void SetNavigationIcon (int resId) => NavigationIcon = resId == 0 ? null : Context.Resources.GetDrawable (resId, null);

		public void SetTitle (int resId) => Title = Context.Resources.GetString (resId);

		/// <summary>
		/// Ignored here; AndroidX sets the title's text color.
		/// </summary>
		public void SetTitleTextColor (Android.Graphics.Color color) { }

		public void SetSubtitleTextColor (Android.Graphics.Color color) { }

		public void InflateMenu (int resId) => new MenuInflater (Context).Inflate (resId, Menu);

		/// <summary>
		/// Ignored here; AndroidX sets the left and right content insets.
		/// </summary>
		public void SetContentInsetsAbsolute (int contentInsetLeft, int contentInsetRight) { }

		public void PerformNavigationClick () => NavigationClick?.Invoke (this, new NavigationClickEventArgs (this));

		public bool PerformMenuItemClick (IMenuItem item)
		{
			var e = new MenuItemClickEventArgs (false, item);
			MenuItemClick?.Invoke (this, e);
			return e.Handled;
		}

		public class NavigationClickEventArgs : EventArgs
		{
			public NavigationClickEventArgs (View view) { View = view; }
			public View View { get; }
		}

		public class MenuItemClickEventArgs : EventArgs
		{
			public MenuItemClickEventArgs (bool handled, IMenuItem item) { Handled = handled; Item = item; }
			public bool Handled { get; set; }
			public IMenuItem Item { get; }
		}

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }

			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }

			public GravityFlags Gravity { get; set; }
		}

		sealed class ToolbarMenu : Java.Lang.Object, IMenu
		{
			readonly List<IMenuItem> items = new ();

			/// <summary>
			/// Ignores the group and order here; AndroidX sorts items by order and keeps their
			/// group.
			/// </summary>
			public IMenuItem Add (int groupId, int itemId, int order, string title)
			{
				var item = new Item (itemId, title);
				items.Add (item);
				return item;
			}

			public IMenuItem FindItem (int id) => items.FirstOrDefault (i => i.ItemId == id);

			public IMenuItem GetItem (int index) => items [index];

			public int Size () => items.Count;

			public void Clear () => items.Clear ();

			public void RemoveItem (int id) => items.RemoveAll (i => i.ItemId == id);

			sealed class Item : Java.Lang.Object, IMenuItem
			{
				public Item (int id, string title) { ItemId = id; TitleFormatted = title; }
				public int ItemId { get; }
				public string TitleFormatted { get; private set; }
				public bool IsVisible { get; private set; } = true;
				public bool IsEnabled { get; private set; } = true;
				/// <summary>
				/// Always null here; AndroidX returns the action view set on the item or named in
				/// the menu layout.
				/// </summary>
				public View ActionView => null;
				public IMenuItem SetVisible (bool visible) { IsVisible = visible; return this; }
				public IMenuItem SetEnabled (bool enabled) { IsEnabled = enabled; return this; }
				public IMenuItem SetTitle (string title) { TitleFormatted = title; return this; }
				/// <summary>
				/// Icons are dropped here; AndroidX menu items keep and show them.
				/// </summary>
				public IMenuItem SetIcon (Drawable icon) => this;
				public IMenuItem SetIcon (int iconRes) => this;
			}
		}
	}
}
