// Stand-in for MvvmCross's MvxActionBarDrawerToggle: a drawer toggle that raises events as the drawer
// opens and closes.
using Android.App;
using Android.Views;
using AndroidX.AppCompat.Widget;

namespace MvvmCross.Platforms.Android.Views.AppCompat
{
    public class MvxActionBarDrawerToggle : AndroidX.AppCompat.App.ActionBarDrawerToggle
    {
        public MvxActionBarDrawerToggle(Activity activity, AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout, int openDrawerContentDescRes, int closeDrawerContentDescRes)
            : base(activity, drawerLayout, openDrawerContentDescRes, closeDrawerContentDescRes)
        {
        }

        public MvxActionBarDrawerToggle(Activity activity, AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout, Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
            : base(activity, drawerLayout, toolbar, openDrawerContentDescRes, closeDrawerContentDescRes)
        {
        }

        public event EventHandler<MvxActionBarDrawerToggleEventArgs> DrawerOpened;

        public event EventHandler<MvxActionBarDrawerToggleEventArgs> DrawerClosed;

        public override void OnDrawerOpened(View drawerView)
        {
            base.OnDrawerOpened(drawerView);
            DrawerOpened?.Invoke(this, new MvxActionBarDrawerToggleEventArgs(drawerView));
        }

        public override void OnDrawerClosed(View drawerView)
        {
            base.OnDrawerClosed(drawerView);
            DrawerClosed?.Invoke(this, new MvxActionBarDrawerToggleEventArgs(drawerView));
        }
    }

    public class MvxActionBarDrawerToggleEventArgs : EventArgs
    {
        public MvxActionBarDrawerToggleEventArgs(View drawerView)
        {
            DrawerView = drawerView;
        }

        public View DrawerView { get; }
    }
}
