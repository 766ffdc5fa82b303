/*
 * Presents a fragment in the main content frame whose one action is sharing a PDF document whose
 * path comes from the view model. While resumed it hides the host activity's toolbar and listens
 * for taps on the share row. Pausing drops the tap handler, and stopping shows the toolbar again.
 */
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Views;
using MvvmCross.ViewModels;
using System;
using Android.Views;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AmortizacionPrestamoParcialConfirmacionView")]
    public class AmortizacionPrestamoParcialConfirmacionView : BaseFragment<AmortizacionPrestamoParcialConfirmacionViewModel>
    {
        private View view;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        LinearLayout llCompartirJustificante;

        protected override int FragmentId => Resource.Layout.fragment_amortizacion_prestamo_parcial_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the host activity, not to this fragment's view, so other
            // screens share it. That is why OnStop must make it visible again.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.llCompartirJustificante);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = Android.Views.ViewStates.Gone;
            // The handler is attached here and detached in OnPause, so repeated resumes never
            // stack duplicate subscriptions.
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
            // Restoring visibility in OnStop rather than OnPause keeps the toolbar hidden while
            // the fragment is only partly covered.
            toolbar.Visibility = Android.Views.ViewStates.Visible;
        }

        private void Bt_Compartir(object sender, EventArgs e)
        {
            // A null view model, a null path and an empty path all skip sharing without any
            // message.
            if (ViewModel?.Filepath is not null && ViewModel.Filepath is not "")
            {
                ShareHelper.SharePdfDocument(Context, ViewModel.Filepath.Replace("file://", ""));
            }
        }
    }
}
