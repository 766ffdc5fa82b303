/*
 * Shows the result screen after a periodic transfer is deleted, hides the activity's shared
 * toolbar while it is visible, and lets the user share a receipt PDF. The toolbar is hidden on
 * OnResume and restored on OnStop. The share row's Click handler is attached on OnResume and
 * detached on OnPause, so at most one handler is attached at a time.
 */
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasEliminarConfirmacionView")]

    public class TransferenciasPeriodicasEliminarConfirmacionView : BaseFragment<TransferenciasPeriodicasEliminarConfirmacionViewModel>
    {
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        private LinearLayout llCompartirJustificante;

        protected override int FragmentId => Resource.Layout.TransferenciasPeriodicasEliminarConfirmacionView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            // The share row is part of this fragment's own layout, so it is searched from view,
            // whereas the toolbar comes from Activity.
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.LlCompartirJustificante);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            this.toolbar.Visibility = ViewStates.Gone;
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
            toolbar.Visibility = ViewStates.Visible;
        }

        private void Bt_Compartir(object sender, System.EventArgs e)
        {
            ShareHelper.SharePdfDocument(this.Context, ViewModel.Filepath.Replace("file://", ""));
        }
    }
}
