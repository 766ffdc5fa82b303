/*
 * Shows the Bizum request acceptance confirmation in the main content frame, hides the activity's
 * main toolbar while resumed and lets the user share a PDF receipt. A tap on the share row calls
 * ShareHelper with the view model's Filepath.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using Microsoft.Maui.ApplicationModel;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BizumAceptarSolicitudConfirmacionView")]
    public class BizumAceptarSolicitudConfirmacionView : BaseFragment<BizumAceptarSolicitudConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_bizum_aceptar_solicitud_confirmacion;

        AndroidX.AppCompat.Widget.Toolbar toolbar;
        LinearLayout llCompartirJustificante;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.main_toolbar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.ll_compartir_justificante);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            toolbar.Visibility = ViewStates.Gone;

            // The share row is optional in the layout, so subscribing and unsubscribing are both
            // guarded by the same null check.
            if (llCompartirJustificante != null)
                llCompartirJustificante.Click += Bt_Compartir;
        }

        public override void OnPause()
        {
            // Unlike the agenda screens, this one restores the toolbar in OnPause, before
            // base.OnPause.
            toolbar.Visibility = ViewStates.Visible;

            if (llCompartirJustificante != null)
                llCompartirJustificante.Click -= Bt_Compartir;

            base.OnPause();
        }

        private void Bt_Compartir(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.ViewModel.Filepath))
            {
                ShareHelper.SharePdfDocument(this.Context, this.ViewModel.Filepath.Replace("file://", ""));
            }
        }
    }
}
