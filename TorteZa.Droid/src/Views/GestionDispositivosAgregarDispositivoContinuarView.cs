/*
 * Hides the activity-level toolbar for as long as this fragment screen is resumed and restores it
 * when the screen stops. The reference cached in OnCreateView is the one OnResume sets to Gone and
 * OnStop sets back to Visible.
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
    /// MvvmCross hosts this fragment in home_content of the MainViewModel activity and records it
    /// on the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.home_content, true)]
    public class GestionDispositivosAgregarDispositivoContinuarView : BaseFragment<GestionDispositivosAgregarDispositivoContinuarViewModel>
    {
        protected override int FragmentId => Resource.Layout.gestion_dispositivos_agregar_dispositivo_continuar_view;

        View view;
        Toolbar toolbar;

        string imageUrl;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Found through the activity because the toolbar sits in the activity's layout, not in
            // the layout this fragment inflates.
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
            // Restored in OnStop rather than OnPause, so the toolbar only returns once the
            // fragment is no longer visible, not on every pause.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
