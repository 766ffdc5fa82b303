/*
 * Displays a fragment in the main activity's content frame and hides the shared activity toolbar
 * while it is shown. OnCreateView inflates through the base class and then keeps the activity's
 * toolbar. OnResume and OnStop toggle that toolbar's visibility, so other screens get it back once
 * this one stops.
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
    /// Added to the back stack inside content_frame of the activity that presents MainViewModel.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CorreosCashIngresarEfectivoConfirmacionView")]
    public class CorreosCashIngresarEfectivoConfirmacionView : BaseFragment<CorreosCashIngresarEfectivoConfirmacionViewModel>
    {
        Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.CorreosCash_ingresar_confirmacion_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View bindingView = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar comes from the activity's view tree, so this lookup depends on the
            // activity already having its layout.
            toolbar = Activity.FindViewById<Toolbar>(TorteZa.Droid.Resource.Id.toolbar);

            return bindingView;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Runs on every return to the foreground, because OnStop re-shows the toolbar.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Shows the toolbar again for whichever screen follows. OnPause is too early, since
            // the fragment may still be partly visible then.
            toolbar.Visibility = ViewStates.Visible;
        }

    }
}
