// Part of the Android.Views stand-in (Mono.Android): a menu that keeps its items, as a MenuInflater
// fills it from a res/menu XML.
using Android.Graphics.Drawables;
using Android.Runtime;

namespace Android.Views
{
	internal sealed class Menu : Java.Lang.Object, IMenu
	{
		readonly List<Item> items = new ();

		/// <summary>
		/// groupId and order are ignored: items keep the order of Add, whereas Android sorts them
		/// by order.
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

		internal sealed class Item : Java.Lang.Object, IMenuItem
		{
			public Item (int id, string title)
			{
				ItemId = id;
				TitleFormatted = title;
			}

			public int ItemId { get; }

			public string TitleFormatted { get; private set; }

			public bool IsVisible { get; private set; } = true;

			public bool IsEnabled { get; private set; } = true;

			public Drawable Icon { get; private set; }

			public View ActionView => null;

			public IMenuItem SetVisible (bool visible) { IsVisible = visible; return this; }

			public IMenuItem SetEnabled (bool enabled) { IsEnabled = enabled; return this; }

			public IMenuItem SetTitle (string title) { TitleFormatted = title; return this; }

			public IMenuItem SetIcon (Drawable icon) { Icon = icon; return this; }

			public IMenuItem SetIcon (int iconRes) { Icon = Android.App.Application.Context.Resources.GetDrawable (iconRes, null); return this; }
		}
	}
}
