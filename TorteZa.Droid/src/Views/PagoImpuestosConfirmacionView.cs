/*
 * Confirmation screen for a tax payment. It hides the host activity's toolbar while resumed and
 * brings it back in OnStop. A share button sends the payment receipt PDF at the view model's
 * Filepath. The button's click handler is added on resume and removed on pause.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.Plugin.Messenger;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, addToBackStack: true)]
    [Register("torteza.droid.views.PagoImpuestosConfirmacionView")]
    public class PagoImpuestosConfirmacionView : BaseFragment<PagoImpuestosConfirmacionViewModel>
    {
        private Toolbar toolbar;
        private LinearLayout llCompartirJustificante;

        protected override int FragmentId => Resource.Layout.PagoImpuestosConfirmacionView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Taken from the activity because the toolbar is outside this fragment's layout.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.ll_compartir);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;

            llCompartirJustificante.Click += Bt_Compartir;
        }

        public override void OnPause()
        {
            // Removing the handler here pairs with OnResume, so repeated resumes don't stack
            // handlers.
            llCompartirJustificante.Click -= Bt_Compartir;
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            toolbar.Visibility = ViewStates.Visible;
        }

        private void Bt_Compartir(object sender, System.EventArgs e)
        {
            ShareHelper.SharePdfDocument(Context, ViewModel.Filepath?.Replace("file://", ""));
        }
    }
}
