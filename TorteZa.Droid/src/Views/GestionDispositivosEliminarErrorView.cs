/*
 * Keeps the activity's toolbar hidden while this fragment screen is resumed and shows it again
 * when the screen stops. OnCreateView fetches the toolbar before OnResume runs, OnResume sets it
 * to Gone, and OnStop sets it back to Visible.
 */
using Android.App;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Presented in the home_content container of the MainViewModel activity and pushed on the back
    /// stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.home_content, true)]
    public class GestionDispositivosEliminarErrorView : BaseFragment<GestionDispositivosEliminarErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.gestion_dispositivos_eliminar_error_view;

        View view;
        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Found on the activity, so it reaches the toolbar that sits outside this fragment's
            // layout.
            toolbar = base.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Restored on stop rather than on pause, so the toolbar returns only once this screen
            // is no longer visible.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
