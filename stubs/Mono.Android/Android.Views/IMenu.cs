// Stand-in for Android.Views.IMenu (Mono.Android): an options menu.
using Android.Runtime;

namespace Android.Views
{
	/// <summary>
	/// Declares only a few of Android's Menu members, with no AddSubMenu.
	/// </summary>
	[Register ("android/view/Menu", "", "Android.Views.IMenuInvoker")]
	public interface IMenu : IJavaObject
	{
		IMenuItem Add (int groupId, int itemId, int order, string title);

		IMenuItem FindItem (int id);

		IMenuItem GetItem (int index);

		int Size ();

		void Clear ();

		void RemoveItem (int id);
	}
}
