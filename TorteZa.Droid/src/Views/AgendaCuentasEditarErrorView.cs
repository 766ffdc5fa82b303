/*
 * Shows the error screen for a failed account edit in the main tabs frame. It hides the activity's
 * shared toolbar on resume and restores it when the fragment stops.
 */
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Added to the back stack within mainTabsContentFrame, so Back leaves this error screen for
    /// the previous one.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainTabsContentFrame, true)]
    [Android.Runtime.Register("torteza.droid.views.AgendaCuentasEditarErrorView")]

    public class AgendaCuentasEditarErrorView : BaseFragment<AgendaCuentasEditarErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.agenda_cuentas_editar_error_view;

        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the host activity's layout, so it is looked up there rather
            // than in this view.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.mainTabToolbar);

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
            // Restored in OnStop, not OnPause, so the toolbar stays hidden while the fragment is
            // only paused.
            toolbar.Visibility = ViewStates.Visible;
        }

    }
}
