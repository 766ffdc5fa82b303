using System;
using Android.App;
using Android.Runtime;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CompraFondoInversionConfirmacionView")]
    public class CompraFondoInversionConfirmacionView : BaseFragment<CompraFondoInversionConfirmacionViewModel>
    {
        private global::Android.Views.View view;
        private Toolbar toolbar;
        private LinearLayout llCompartirJustificante;
        protected override int FragmentId => Resource.Layout.comprafondo_inversion_confirmacion_view;

        public override global::Android.Views.View OnCreateView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar is found on the hosting activity, so hiding it affects that activity's
            // whole screen, not just this fragment.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.maintoolbar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.bt_compartir_justificante);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The toolbar is hidden on every resume but restored only in OnStop, so a pause that
            // does not stop keeps it hidden.
            toolbar.Visibility = global::Android.Views.ViewStates.Gone;
            llCompartirJustificante.Click += Bt_Compartir;
        }

        private void Bt_Compartir(object sender, EventArgs e)
        {
            if (ViewModel.Filepath != null)
            {
                ShareHelper.SharePdfDocument(Context, ViewModel.Filepath?.Replace("file://", ""));
            }
        }

        public override void OnPause()
        {
            // The handler is detached here to match the subscription in OnResume, so handlers
            // never stack across resumes.
            llCompartirJustificante.Click -= Bt_Compartir;
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            toolbar.Visibility = global::Android.Views.ViewStates.Visible;
        }
    }
}
