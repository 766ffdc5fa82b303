/*
 * Hosts a fragment in the main activity's content frame with the activity toolbar hidden while it
 * is visible. The toolbar is looked up from the activity after the base inflation in OnCreateView.
 * It is hidden in OnResume and shown again in OnStop, so OnCreateView must run before either.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using MvvmCross.Platforms.Android.Presenters.Attributes;

using AndroidX.AppCompat.Widget;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Shown in the content_frame of the MainViewModel activity and pushed onto the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CorreosCashCancelarSacarEfectivoErrorView")]
    public class CorreosCashCancelarSacarEfectivoErrorView : BaseFragment<CorreosCashCancelarSacarEfectivoErrorViewModel>
    {
        Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.correoscash_cancelar_error_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var bindingView = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the activity because the toolbar sits outside this fragment's own
            // layout.
            toolbar = Activity.FindViewById<Toolbar>(TorteZa.Droid.Resource.Id.toolbar);

            return bindingView;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Re-hidden on each resume, since the previous stop made it visible again.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Undoes the OnResume hiding only once the fragment is no longer visible at all.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
