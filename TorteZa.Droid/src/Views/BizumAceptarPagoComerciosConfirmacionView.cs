/*
 * Result screen of the BizumAceptarPagoComercios flow, which also lets the user share a PDF
 * receipt. The host activity's toolbar is hidden on resume and shown again on stop. The share
 * row's click handler is attached on resume and removed on pause, so it only fires while the
 * screen is in front.
 */
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.App;
using TorteZa.Droid.Views;
using Android.Widget;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
                activityHostViewModelType: typeof(MainViewModel),
                layoutId: Resource.Id.navHostFragment,
                addToBackStack: true)]
    public class BizumAceptarPagoComerciosConfirmacionView : BaseFragment<BizumAceptarPagoComerciosConfirmacionViewModel>
    {
        /// <summary>
        /// Share row from this fragment's own layout. It is null if the layout lacks it, so it is
        /// checked before each use.
        /// </summary>
        private Android.Widget.LinearLayout llCompartirJustificante;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.view_bizum_aceptar_pago_comercios_confirmacion;

        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var ignore = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = ignore.FindViewById<LinearLayout>(Resource.Id.llCompartirJusitificante);
            return ignore;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;

            if (llCompartirJustificante != null)
            {
                llCompartirJustificante.Click += Bt_Compartir;
            }
        }

        public override void OnPause()
        {
            if (llCompartirJustificante != null)
            {
                // This pairs with the attach in OnResume. Without it, every resume would add
                // another handler, and one tap would share the file several times.
                llCompartirJustificante.Click -= Bt_Compartir;
            }

            base.OnPause();
        }

        public override void OnStop()
        {
            toolbar.Visibility = ViewStates.Visible;
            base.OnStop();
        }

        private void Bt_Compartir(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(ViewModel.Filepath))
            {
                ShareHelper.SharePdfDocument(this.Context, ViewModel.Filepath.Replace("file://", ""));
            }
        }
    }
}
