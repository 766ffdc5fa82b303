/*
 * Shows a screen from which the user can share a PDF document whose location is held in the view
 * model's Filepath. OnCreateView finds two views: the host activity's toolbar and the share row in
 * this fragment's layout. OnResume attaches the click handler and hides the toolbar. OnPause
 * detaches the handler, and OnStop shows the toolbar again.
 */
using System;
using Android.App;
using Android.Graphics.Pdf;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;

namespace TorteZa.Droid.Views.Main.TraspasoTarjeta.DesdeCuenta
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class TraspasosTarjetasDesdeCuentaConfirmacionView : BaseFragment<TraspasosTarjetasDesdeCuentaConfirmacionViewModel>
    {
        View view;
        LinearLayout llCompartirJustificante;
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the host activity, not to this fragment's layout, so it is
            // looked up through Activity. It is then hidden and restored from this fragment.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.llCompartirJustificante);
            return view;
        }

        protected override int FragmentId => Resource.Layout.TransferenciaCuentaConfirmacion;

        public override void OnResume()
        {
            base.OnResume();
            // The handler is attached here and removed in OnPause, so each resume adds exactly one
            // subscription.
            llCompartirJustificante.Click += Bt_Compartir;
            toolbar.Visibility = ViewStates.Gone;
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

        private void Bt_Compartir(object sender, EventArgs e)
        {
            // With no file path set, a tap does nothing.
            if(ViewModel.Filepath != null) 
            {
                ShareHelper.SharePdfDocument(Context, ViewModel.Filepath.Replace("file://", ""));
            }
        }

    }
}
