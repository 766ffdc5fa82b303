// Stand-in for the navigation bar view that Google.Android.Material.BottomNavigation names
// (Google.Android.Material): a bar of destinations; selecting one raises ItemSelected.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Google.Android.Material.BottomNavigation
{
	[Register ("com/google/android/material/navigation/NavigationBarView", DoNotGenerateAcw = true)]
	public class BottomNavigationBarView : global::Android.Widget.FrameLayout
	{
		public BottomNavigationBarView (Context context) : base (context) { }

		public BottomNavigationBarView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public int SelectedItemId { get; private set; }

		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		/// <summary>
		/// SelectedItemId changes before the handlers run, whatever they set in Handled, unlike the
		/// library, where a listener that returns false leaves the selection as it was.
		/// </summary>
		public void SelectItem (IMenuItem item)
		{
			SelectedItemId = item.ItemId;
			ItemSelected?.Invoke (this, new ItemSelectedEventArgs (true, item));
		}

		public class ItemSelectedEventArgs : EventArgs
		{
			public ItemSelectedEventArgs (bool handled, IMenuItem item) { Handled = handled; Item = item; }
			public bool Handled { get; set; }
			public IMenuItem Item { get; }
		}

		[Register ("com/google/android/material/navigation/NavigationBarView$OnItemSelectedListener", "", "Google.Android.Material.BottomNavigation.BottomNavigationBarView/IOnItemSelectedListenerInvoker")]
		public interface IOnItemSelectedListener : IJavaObject
		{
			bool OnNavigationItemSelected (IMenuItem item);
		}
	}
}
