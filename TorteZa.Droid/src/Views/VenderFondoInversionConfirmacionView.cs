/*
 * Shows the confirmation screen for an investment fund sale with the activity toolbar hidden, and
 * lets the user share the receipt PDF. The toolbar is hidden on resume and shown again on stop.
 * The share click handler is attached on resume and detached on pause, so it only responds while
 * the screen is in the foreground.
 */
using System;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class VenderFondoInversionConfirmacionView : BaseFragment<VenderFondoInversionConfirmacionViewModel>
    {
        View view;
        protected override int FragmentId => Resource.Layout.vender_fondo_inversion_confirmacion_view;
        AndroidX.AppCompat.Widget.Toolbar toolbar;
        Android.Widget.LinearLayout llCompartirJustificante;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the host activity, not to this fragment's layout, so it is
            // looked up there and must be restored in OnStop.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = view.FindViewById<Android.Widget.LinearLayout>(Resource.Id.llCompartirJustificante);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
            this.llCompartirJustificante.Click += Bt_Compartir;

        }
        public override void OnPause()
        {
            this.llCompartirJustificante.Click -= Bt_Compartir;
            base.OnPause();

        }
        public override void OnStop()
        {
            base.OnStop();
            toolbar.Visibility = ViewStates.Visible;
        }

        void Bt_Compartir(Object sender, EventArgs e)
        {
            if (this.ViewModel.Filepath != null)
            {
                ShareHelper.SharePdfDocument(this.Context, this.ViewModel.Filepath?.Replace("file://", ""));
            }
        }
    }
}
