/*
 * Drives a three-step form built from ExpandableLayout panels: el_cuenta_origen, el_cuenta_meta
 * and el_periodicidad. Each panel's open state mirrors the view model's Paso1Expanded,
 * Paso2Expanded and Paso3Expanded flags. The bindings feed each flag into a helper property whose
 * setter shows or hides its panel. A single OnExpandedChanged handler, attached only while the
 * fragment is resumed, copies user toggles back into the matching flag. The helper names differ
 * from the flag names: CuentasExpandedHelper follows Paso1Expanded, CuentaMetaExpandedHelper
 * follows Paso2Expanded, and PeriodicidadExpandedHelper follows Paso3Expanded.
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
    /// Shown inside the menu_navigation container of the activity hosting MainViewModel, with the
    /// transaction added to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.menu_navigation, true)]
    [Register("torteza.droid.views.CrearMetaAhorroPorcentajePasosView")]
    public class CrearMetaAhorroPorcentajePasosView : BaseFragment<CrearMetaAhorroPorcentajePasosViewModel>
    {
        private View view;
        private ExpandableLayout elCuentaOrigen;
        private ExpandableLayout elCuentaMeta;
        private ExpandableLayout elPeriodicidad;

        protected override int FragmentId => Resource.Layout.fragment_crear_meta_ahorro_porcentaje_pasos;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            elCuentaOrigen = view.FindViewById<ExpandableLayout>(Resource.Id.el_cuenta_origen);
            elCuentaMeta = view.FindViewById<ExpandableLayout>(Resource.Id.el_cuenta_meta);
            elPeriodicidad = view.FindViewById<ExpandableLayout>(Resource.Id.el_periodicidad);

            // Created after the three FindViewById calls, because Apply immediately sets the
            // helpers from the view model, and the helpers act on those panel fields.
            var bindingSet = this.CreateBindingSet<CrearMetaAhorroPorcentajePasosView, CrearMetaAhorroPorcentajePasosViewModel>();

            bindingSet.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.Paso1Expanded);
            bindingSet.Bind(this).For(v => v.CuentaMetaExpandedHelper).To(vm => vm.Paso2Expanded);
            bindingSet.Bind(this).For(v => v.PeriodicidadExpandedHelper).To(vm => vm.Paso3Expanded);

            bindingSet.Apply();

            return view;
        }

        public override void OnResume()
        {
            // These handlers are paired with the removals in OnPause, so repeated resume and pause
            // cycles never stack duplicate handlers.
            elCuentaOrigen.OnExpandedChanged += Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged += Expandable_OnExpandedChanged;
            elPeriodicidad.OnExpandedChanged += Expandable_OnExpandedChanged;
            base.OnResume();
        }

        public override void OnPause()
        {
            CloseSoftKeyboard(true);
            elCuentaOrigen.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elCuentaMeta.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elPeriodicidad.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        /// <summary>
        /// Matches the sender by reference against the three panels. For example, opening
        /// el_periodicidad gives e = true and sets Paso3Expanded to true, while an unmatched sender
        /// changes nothing.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elCuentaOrigen)
            {
                ViewModel.Paso1Expanded = e;
            }
            else if (sender == elCuentaMeta)
            {
                ViewModel.Paso2Expanded = e;
            }
            else if (sender == elPeriodicidad)
            {
                ViewModel.Paso3Expanded = e;
            }
        }

        private bool _cuentasExpandedHelper;
        public bool CuentasExpandedHelper
        {
            get => _cuentasExpandedHelper;
            set
            {
                // The value is stored first, so the check on the property sees the new value. The
                // null-conditional calls skip the panel when its field is null.
                _cuentasExpandedHelper = value;
                if (CuentasExpandedHelper)
                    elCuentaOrigen?.ShowNow();
                else
                    elCuentaOrigen?.HideNow();
            }
        }

        private bool _cuentaMetaExpandedHelper;
        public bool CuentaMetaExpandedHelper
        {
            get => _cuentaMetaExpandedHelper;
            set
            {
                _cuentaMetaExpandedHelper = value;
                if (CuentaMetaExpandedHelper)
                    elCuentaMeta?.ShowNow();
                else
                    elCuentaMeta?.HideNow();
            }
        }

        private bool _periodicidadExpandedHelper;
        public bool PeriodicidadExpandedHelper
        {
            get => _periodicidadExpandedHelper;
            set
            {
                _periodicidadExpandedHelper = value;
                if (PeriodicidadExpandedHelper)
                    elPeriodicidad?.ShowNow();
                else
                    elPeriodicidad?.HideNow();
            }
        }
    }
}
