// Stand-in for AndroidX.AppCompat.App.ActionBarDrawerToggle (AndroidX): ties a drawer to the toolbar's
// navigation icon: a tap on the icon opens or closes the drawer.
using Android.App;
using Android.Content.Res;
using Android.Runtime;
using Android.Views;

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/ActionBarDrawerToggle", DoNotGenerateAcw = true)]
	public class ActionBarDrawerToggle : Java.Lang.Object, AndroidX.DrawerLayout.Widget.DrawerLayout.IDrawerListener
	{
		readonly AndroidX.DrawerLayout.Widget.DrawerLayout drawer;

		public ActionBarDrawerToggle (Android.App.Activity activity, AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout, int openDrawerContentDescRes, int closeDrawerContentDescRes)
		{
			drawer = drawerLayout;
		}

		public ActionBarDrawerToggle (Android.App.Activity activity, AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout, AndroidX.AppCompat.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
			: this (activity, drawerLayout, openDrawerContentDescRes, closeDrawerContentDescRes)
		{
			if (toolbar != null)
				toolbar.NavigationClick += (s, e) => Toggle ();
		}

		public bool DrawerIndicatorEnabled { get; set; } = true;

		void Toggle ()
		{
			if (drawer.IsDrawerOpen ((int) GravityFlags.Start))
				drawer.CloseDrawer ((int) GravityFlags.Start);
			else
				drawer.OpenDrawer ((int) GravityFlags.Start);
		}

		/// <summary>
		/// Empty here; AndroidX updates the indicator icon to match whether the drawer is open.
		/// </summary>
		public void SyncState () { }

		public void OnConfigurationChanged (Configuration newConfig) => SyncState ();

		public bool OnOptionsItemSelected (IMenuItem item)
		{
			if (item?.ItemId != Android.Resource.Id.Home || !DrawerIndicatorEnabled)
				return false;
			Toggle ();
			return true;
		}

		public virtual void OnDrawerClosed (View drawerView) { }

		public virtual void OnDrawerOpened (View drawerView) { }

		/// <summary>
		/// AndroidX moves the indicator with the slide offset; this stub does nothing.
		/// </summary>
		public virtual void OnDrawerSlide (View drawerView, float slideOffset) { }

		public virtual void OnDrawerStateChanged (int newState) { }
	}
}
