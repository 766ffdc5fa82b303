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
    public class AnularAportacionExtraordinariaPlanPensionesEmpleoConfirmacionView : BaseFragment<AnularAportacionExtraordinariaPlanPensionesEmpleoConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_anular_aportacion_extraordinaria_pension_confirmacion;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        private LinearLayout llCompartirJustificante;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var parent = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the hosting activity, not to this fragment's view, so OnStop
            // must show it again for the screens that follow.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = parent.FindViewById<LinearLayout>(Resource.Id.ll_compartir_justificante);
            
            return parent;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
            
            // When the layout has no share element, the screen still works but sharing is never
            // wired up.
            if (llCompartirJustificante != null)
                llCompartirJustificante.Click += Bt_Compartir;
        }

        public override void OnPause()
        {
            // This pairs with the attach in OnResume; without it, every resume would add another
            // handler and one tap would share several times.
            if (llCompartirJustificante != null)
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
