/*
 * Form fragment with three ExpandableLayout sections (cuentas, tarjetas, importe) whose
 * open/closed state is kept in step with the view model in both directions. From the view model to
 * the view, bindings drive the three ExpandedHelper properties, whose setters open or close the
 * matching section at once. From the view to the view model, user toggles raise OnExpandedChanged,
 * and Expandable_OnExpandedChanged writes the matching view-model flag. Those layout events are
 * listened to only between OnResume and OnPause, while the bindings are set up once in
 * OnCreateView.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views.Main.TraspasoTarjeta.DesdeCuenta
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true, popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.TraspasosTarjetasDesdeCuentaView")]
    public class TraspasosTarjetasDesdeCuentaView : BaseFragment<TraspasosTarjetasDesdeCuentaViewModel>
    {
        private View view;
        private ExpandableLayout elCuentas, elTarjetas, elImporte;
        private EditText etImporte, etConcepto;

        protected override int FragmentId => Resource.Layout.TraspasosTarjetasDesdeCuentaFragmentView;

        /// <summary>
        /// Backing values for the three helper properties, holding the last state pushed by the
        /// bindings.
        /// </summary>
        private bool _cuentasExpandedHelper;
        private bool _tarjetasExpandedHelper;
        private bool _importeExpandedHelper;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            elCuentas = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentas);
            elTarjetas = view.FindViewById<ExpandableLayout>(Resource.Id.elTarjetas);
            elImporte = view.FindViewById<ExpandableLayout>(Resource.Id.elImporte);

            // The binding set is applied only after the three layouts are looked up, so the
            // initial values pushed from the view model reach real views. The ?. in the helper
            // setters covers a value that arrives while a layout is still null.
            var set = this.CreateBindingSet<TraspasosTarjetasDesdeCuentaView, TraspasosTarjetasDesdeCuentaViewModel>();
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentasExpanded);
            set.Bind(this).For(v => v.TarjetasExpandedHelper).To(vm => vm.TarjetasExpanded);
            set.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.ImporteExpanded);
            set.Apply();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The same handler serves all three sections and tells them apart by sender. It is
            // subscribed here and removed in OnPause, so each resume leaves one subscription per
            // section.
            elCuentas.OnExpandedChanged += Expandable_OnExpandedChanged;
            elTarjetas.OnExpandedChanged += Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            elCuentas.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elTarjetas.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        /// <summary>
        /// Picks the section by reference comparison with the cached layouts, and ignores any other
        /// sender. For example, when the user opens elTarjetas, e is true and TarjetasExpanded
        /// becomes true while the other two flags stay as they were.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elCuentas)
            {
                ViewModel.CuentasExpanded = e;
            }
            else if (sender == elTarjetas)
            {
                ViewModel.TarjetasExpanded = e;
            }
            else if (sender == elImporte)
            {
                ViewModel.ImporteExpanded = e;
            }
        }

        /// <summary>
        /// A true value from the binding calls ShowNow on elCuentas, and false calls HideNow. The
        /// getter reads back the field just set, so the branch follows the incoming value.
        /// </summary>
        public bool CuentasExpandedHelper
        {
            get => _cuentasExpandedHelper;
            set
            {
                _cuentasExpandedHelper = value;
                if (CuentasExpandedHelper) elCuentas?.ShowNow();
                else elCuentas?.HideNow();
            }
        }

        /// <summary>
        /// Same pattern as CuentasExpandedHelper, applied to elTarjetas.
        /// </summary>
        public bool TarjetasExpandedHelper
        {
            get => _tarjetasExpandedHelper;
            set
            {
                _tarjetasExpandedHelper = value;
                if (TarjetasExpandedHelper) elTarjetas?.ShowNow();
                else elTarjetas?.HideNow();
            }
        }

        /// <summary>
        /// Same pattern as CuentasExpandedHelper, applied to elImporte.
        /// </summary>
        public bool ImporteExpandedHelper
        {
            get => _importeExpandedHelper;
            set
            {
                _importeExpandedHelper = value;
                if (ImporteExpandedHelper) elImporte?.ShowNow();
                else elImporte?.HideNow();
            }
        }
    }
}
