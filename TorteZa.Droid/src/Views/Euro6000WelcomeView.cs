using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The EURO 6000 Plus welcome: signing up, or the registered user's page and linked product.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.Euro6000WelcomeView")]
    public class Euro6000WelcomeView : BaseFragment<Euro6000WelcomeViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_euro6000_welcome;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            var btnAlta = view.FindViewById<Button>(Resource.Id.btnAltaEuro6000);
            var btnModificarProducto = view.FindViewById<Button>(Resource.Id.btnModificarProductoEuro6000);
            var btnIrAEuro6000 = view.FindViewById<Button>(Resource.Id.btnIrAEuro6000);
            btnAlta.Text = ViewModel.GetLocalizedText("Alta");
            btnModificarProducto.Text = ViewModel.GetLocalizedText("ModificarProductoAsociado");
            btnIrAEuro6000.Text = ViewModel.GetLocalizedText("IrAEuro6000");

            // Each button is enabled while its command can run: sign-up for a user not registered,
            // the other two for a registered one.
            var set = this.CreateBindingSet<Euro6000WelcomeView, Euro6000WelcomeViewModel>();
            set.Bind(btnAlta).For("Click").To(vm => vm.AltaCommand);
            set.Bind(btnModificarProducto).For("Click").To(vm => vm.ModificarProductoAsociadoCommand);
            set.Bind(btnIrAEuro6000).For("Click").To(vm => vm.IrAEuro6000Command);
            set.Apply();

            return view;
        }
    }
}
