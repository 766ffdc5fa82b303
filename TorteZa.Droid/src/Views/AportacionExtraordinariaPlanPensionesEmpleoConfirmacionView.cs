using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using Java.Text;
using Java.Util;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true,
        popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    public class AportacionExtraordinariaPlanPensionesEmpleoConfirmacionView : BaseFragment<AportacionExtraordinariaPlanPensionesEmpleoConfirmacionViewModel>
    {
        /// <summary>
        /// Keeps the inflated root so the share layout can be found in it.
        /// </summary>
        private View view;
        protected override int FragmentId => Resource.Layout.fragment_aportacion_extraordinaria_pension_confirmacion;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        private LinearLayout llCompartirJustificante;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.ll_compartir_justificante);
            
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
            // The handler is attached on each resume and removed again in OnPause, so one tap
            // triggers one share.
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
            if (ViewModel.Filepath != null)
            {
                ShareHelper.SharePdfDocument(this.Context, ViewModel.Filepath?.Replace("file://", ""));
            }
        }
    }
}
