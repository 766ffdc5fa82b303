/*
 * Shows a confirmation screen as a fragment in the main activity's content frame, with a row that
 * shares a PDF. The activity toolbar is hidden from resume until stop. The share row's click
 * handler is attached on resume and removed on pause, so it is never registered twice.
 */
using System.Diagnostics;
using Android.OS;
using Android.Runtime;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using AndroidX.AppCompat.Widget;
using Android.Content;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views{
    /// <summary>
    /// MvvmCross puts this fragment in content_frame of the MainViewModel host and adds it to the
    /// back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConsentimientosTGSSConfirmacionView")]
    public class ConsentimientosTGSSConfirmacionView : BaseFragment<ConsentimientosTGSSConfirmacionViewModel>
    {
        private Toolbar toolbar;
        private LinearLayout llCompartirJustificante;

        protected override int FragmentId => Resource.Layout.consentimientostgss_Confirmacion_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var root = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the hosting activity, not to this fragment's layout, so it is
            // found through Activity and must be made visible again in OnStop.
            this.toolbar = this.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            llCompartirJustificante = root.FindViewById<LinearLayout>(Resource.Id.ll_compartir_justificante);
            
            return root;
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
            this.toolbar.Visibility = ViewStates.Visible;
        }

        private void Bt_Compartir(object sender, System.EventArgs e)
        {
            ShareHelper.SharePdfDocument(
                this.Context,
                ViewModel.Filepath?.Replace("file://", ""));
        }
    }
}
