/*
 * Builds the product choice screen. After the base fragment creates the view, this code looks up
 * eight controls, sets the button captions from the view model's localized texts and binds every
 * tap to a command. The user picks a product type with the account or card button, then an item
 * from the matching list, and moves on with the next and continue buttons. The view keeps no state
 * of its own about these choices; it only wires the controls to the view model.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The EURO 6000 Plus product choice: an account or a card linked to the service.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.Euro6000View")]
    public class Euro6000View : BaseFragment<Euro6000ViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_euro6000;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Must run first, because every lookup below searches the view it returns.
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // All eight ids must exist in this layout, since the results are used without null
            // checks.
            var btnCuenta = view.FindViewById<Button>(Resource.Id.btnCuentaEuro6000);
            var btnTarjeta = view.FindViewById<Button>(Resource.Id.btnTarjetaEuro6000);
            var btnSiguienteProducto = view.FindViewById<Button>(Resource.Id.btnSiguienteProductoEuro6000);
            var rvCuentas = view.FindViewById<MvxRecyclerView>(Resource.Id.rvCuentasEuro6000);
            var btnSiguienteCuenta = view.FindViewById<Button>(Resource.Id.btnSiguienteCuentaEuro6000);
            var rvTarjetas = view.FindViewById<MvxRecyclerView>(Resource.Id.rvTarjetasEuro6000);
            var btnSiguienteTarjeta = view.FindViewById<Button>(Resource.Id.btnSiguienteTarjetaEuro6000);
            var btnContinuar = view.FindViewById<Button>(Resource.Id.btnContinuarEuro6000);
            // Captions are set once per view creation rather than bound, so the view model's texts
            // are read only here.
            btnCuenta.Text = ViewModel.GetLocalizedText(nameof(JsonLoc.Cuenta));
            btnTarjeta.Text = ViewModel.GetLocalizedText(nameof(JsonLoc.Tarjeta));
            // One localized text serves all three next buttons through a chained assignment.
            btnSiguienteProducto.Text = btnSiguienteCuenta.Text = btnSiguienteTarjeta.Text = ViewModel.GetLocalizedText("Siguiente");
            btnContinuar.Text = ViewModel.GetLocalizedText("Continuar");

            var set = this.CreateBindingSet<Euro6000View, Euro6000ViewModel>();
            set.Bind(btnCuenta).For("Click").To(vm => vm.SeleccionarProductoCuentaCommand);
            set.Bind(btnTarjeta).For("Click").To(vm => vm.SeleccionarProductoTarjetaCommand);
            set.Bind(btnSiguienteProducto).For("Click").To(vm => vm.SiguienteProductoCommand);
            // Each list gets its items and an item-tap command; the binding passes the tapped item
            // to that command.
            set.Bind(rvCuentas).For(v => v.ItemsSource).To(vm => vm.Cuentas);
            set.Bind(rvCuentas).For(v => v.ItemClick).To(vm => vm.SeleccionarCuentaCommand);
            set.Bind(btnSiguienteCuenta).For("Click").To(vm => vm.SiguienteCuentaCommand);
            set.Bind(rvTarjetas).For(v => v.ItemsSource).To(vm => vm.Tarjetas);
            set.Bind(rvTarjetas).For(v => v.ItemClick).To(vm => vm.SeleccionarTarjetaCommand);
            set.Bind(btnSiguienteTarjeta).For("Click").To(vm => vm.SiguienteTarjetaCommand);
            set.Bind(btnContinuar).For("Click").To(vm => vm.ContinuarCommand);
            // The bindings take effect only once Apply runs.
            set.Apply();

            return view;
        }
    }
}
