/*
 * Presents the view_recargar_telefono_error layout in the dashboard container and keeps the
 * activity's toolbar hidden while it is shown. OnCreateView looks the toolbar up on the hosting
 * Activity, OnResume hides it and OnStop restores it; OnPause adds nothing beyond the base call.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using Google.Android.Material.Dialog;
using Google.Android.Material.Snackbar;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using static AndroidX.CoordinatorLayout.Widget.CoordinatorLayout;

using Android.App;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
         typeof(MainViewModel),
         Resource.Id.mainLayoutDashboard,
         addToBackStack: true)]
    public class RecargarTelefonoErrorView : BaseFragment<RecargarTelefonoErrorViewModel>
    {
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.view_recargar_telefono_error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on Activity because the toolbar is not in this fragment's layout, so the
            // inflated view cannot reach it.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden on every resume, so coming back to this fragment hides it again after OnStop
            // showed it.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Shows the activity toolbar again so screens navigated to afterwards keep it.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
