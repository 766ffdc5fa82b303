/*
 * Confirmation screen for the tax cancellation. It hides the host activity's toolbar while resumed
 * and restores it in OnStop. It also wires a share button that sends the receipt PDF at the view
 * model's Filepath. The click handler is added in OnResume and removed in OnPause, so it stays
 * attached once only.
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
    [Register("torteza.droid.views.GestionAnulacionImpuestosConfirmacionView")]
    public class GestionAnulacionImpuestosConfirmacionView : BaseFragment<GestionAnulacionImpuestosConfirmacionViewModel>
    {
        private Toolbar toolbar;
        private LinearLayout llCompartirJustificante;

        protected override int FragmentId => Resource.Layout.GestionAnulacionImpuestosConfirmacionView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the host activity, so it is found there and not in this
            // fragment's layout.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.ll_compartir);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = Android.Views.ViewStates.Gone;

            llCompartirJustificante.Click += Bt_Compartir;
        }

        public override void OnPause()
        {
            llCompartirJustificante.Click -= Bt_Compartir;
            base.OnPause();

        }

        public override void OnStop()
        {
            base.OnStop();
            // Restored in OnStop rather than OnPause, so the toolbar stays hidden while the screen
            // is only paused.
            toolbar.Visibility = Android.Views.ViewStates.Visible;
        }

        private void Bt_Compartir(object sender, System.EventArgs e)
        {
            ShareHelper.SharePdfDocument(Context, ViewModel.Filepath?.Replace("file://", ""));
        }
    }
}
