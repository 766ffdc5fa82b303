using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true)]
    [Register("torteza.droid.views.CancelarPrestamoConfirmacionView")]
    public class CancelarPrestamoConfirmacionView : BaseFragment<CancelarPrestamoConfirmacionViewModel>
    {
        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        private LinearLayout llCompartirJustificante;

        protected override int FragmentId => Resource.Layout.cancelarpres_confirmacion_fragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the host activity, not this fragment's layout, so it is
            // looked up on Activity. It must be made visible again in OnStop, or later screens
            // would keep it hidden.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.llCompartirJustificante);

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
            if (!string.IsNullOrEmpty(ViewModel?.Filepath))
            {
                ShareHelper.SharePdfDocument(Context, ViewModel.Filepath.Replace("file://",""));
            }
        }

    }
}
