/*
 * Runs a three-step form whose ExpandableLayout panels, el_tarjeta_asociada, el_cuenta_meta and
 * el_tipo_redondeo, open and close in step with the view model's Paso1Expanded, Paso2Expanded and
 * Paso3Expanded flags. The flags reach the screen through bindings on TarjetaExpandedHelper,
 * CuentaMetaExpandedHelper and TipoRedondeoExpandedHelper, whose setters show or hide one panel
 * each. User toggles go the other way, through one OnExpandedChanged handler that writes the flag
 * for whichever panel fired. The panel fields are filled before the bindings are applied, and the
 * handler is attached in OnResume and removed in OnPause.
 */
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Presented in the menu_navigation container of the activity that hosts MainViewModel, and
    /// pushed onto the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.menu_navigation, true)]
    [Register("torteza.droid.views.CrearMetaAhorroRedondeoPasosView")]
    public class CrearMetaAhorroRedondeoPasosView : BaseFragment<CrearMetaAhorroRedondeoPasosViewModel>
    {
        private View view;
        private ExpandableLayout elTarjetaAsociada;
        private ExpandableLayout elCuentaMeta;
        private ExpandableLayout elTipoRedondeo;
        private CustomMvxSpinner spinnerFactorMultiplicativo;

        protected override int FragmentId => Resource.Layout.fragment_crear_meta_ahorro_redondeo_pasos;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            elTarjetaAsociada = view.FindViewById<ExpandableLayout>(Resource.Id.el_tarjeta_asociada);
            elCuentaMeta = view.FindViewById<ExpandableLayout>(Resource.Id.el_cuenta_meta);
            elTipoRedondeo = view.FindViewById<ExpandableLayout>(Resource.Id.el_tipo_redondeo);
            spinnerFactorMultiplicativo = view.FindViewById<CustomMvxSpinner>(Resource.Id.spinner_factor_multiplicativo);

            // The panels must be found before this point, since Apply runs the helper setters
            // right away with the view model's current values.
            var bindingSet = this.CreateBindingSet<CrearMetaAhorroRedondeoPasosView, CrearMetaAhorroRedondeoPasosViewModel>();

            bindingSet.Bind(this).For(v => v.TarjetaExpandedHelper).To(vm => vm.Paso1Expanded);
            bindingSet.Bind(this).For(v => v.CuentaMetaExpandedHelper).To(vm => vm.Paso2Expanded);
            bindingSet.Bind(this).For(v => v.TipoRedondeoExpandedHelper).To(vm => vm.Paso3Expanded);

            bindingSet.Apply();

            return view;
        }

        public override void OnResume()
        {
            // Attaching here and detaching in OnPause keeps exactly one handler per panel across
            // repeated resume and pause cycles.
            elTarjetaAsociada.OnExpandedChanged += Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged += Expandable_OnExpandedChanged;
            elTipoRedondeo.OnExpandedChanged += Expandable_OnExpandedChanged;
            base.OnResume();
        }

        public override void OnPause()
        {
            CloseSoftKeyboard(true);
            elTarjetaAsociada.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elTipoRedondeo.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        /// <summary>
        /// Identifies the panel by reference and copies its new state e into the matching step
        /// flag. For example, expanding el_tarjeta_asociada sets Paso1Expanded to true, and any
        /// other sender is ignored.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elTarjetaAsociada)
            {
                ViewModel.Paso1Expanded = e;
            }
            else if (sender == elCuentaMeta)
            {
                ViewModel.Paso2Expanded = e;
            }
            else if (sender == elTipoRedondeo)
            {
                ViewModel.Paso3Expanded = e;
            }
        }

        private bool _tarjetaExpandedHelper;
        public bool TarjetaExpandedHelper
        {
            get => _tarjetaExpandedHelper;
            set
            {
                // Stores the value, then branches on the property, which returns that same value.
                // The null-conditional calls leave nothing to do while the panel field is null.
                _tarjetaExpandedHelper = value;
                if (TarjetaExpandedHelper)
                    elTarjetaAsociada?.ShowNow();
                else
                    elTarjetaAsociada?.HideNow();
            }
        }

        private bool _cuentaMetaExpandedHelper;
        public bool CuentaMetaExpandedHelper
        {
            get => _cuentaMetaExpandedHelper;
            set
            {
                // Stores the value before branching on it, so the panel follows the new value.
                _cuentaMetaExpandedHelper = value;
                if (CuentaMetaExpandedHelper)
                    elCuentaMeta?.ShowNow();
                else
                    elCuentaMeta?.HideNow();
            }
        }

        private bool _tipoRedondeoExpandedHelper;
        public bool TipoRedondeoExpandedHelper
        {
            get => _tipoRedondeoExpandedHelper;
            set
            {
                _tipoRedondeoExpandedHelper = value;
                if (TipoRedondeoExpandedHelper)
                    elTipoRedondeo?.ShowNow();
                else
                    elTipoRedondeo?.HideNow();
            }
        }
    }
}
