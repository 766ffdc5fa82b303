/*
 * Drives three collapsible sections as a fragment, keeping each section's open state in two-way
 * sync with a view model flag. Bindings push CuentasExpanded, AceptacionExpanded and
 * ResumenExpanded into the helper properties, and their setters open or close the matching
 * ExpandableLayout at once. User toggles raise OnExpandedChanged, which writes the new state back
 * to the same flag. Separate bindings enable or disable each section from its own view model flag.
 */
using Android.App;
using Android.Runtime;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using MvvmCross;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaCuentaFondosView")]
    public class AltaCuentaFondosView : BaseFragment<AltaCuentaFondosViewModel>
    {
        private global::Android.Views.View view;
        private ExpandableLayout elCuenta;
        private ExpandableLayout elCondiciones;
        private ExpandableLayout elResumen;
        /// <summary>
        /// These backing fields hold the last value the binding wrote. The getters return them
        /// without asking the layouts for their actual state.
        /// </summary>
        private bool _cuentasExpandedHelper;
        private bool _aceptacionExpandedHelper;
        private bool _resumenExpandedHelper;
        protected override int FragmentId => Resource.Layout.altacuenta_fondos_view;

        public override global::Android.Views.View OnCreateView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            elCuenta = view.FindViewById<ExpandableLayout>(Resource.Id.elCuenta);
            elCondiciones = view.FindViewById<ExpandableLayout>(Resource.Id.elCondiciones);
            elResumen = view.FindViewById<ExpandableLayout>(Resource.Id.elResumen);

            // The binding set is created after the FindViewById calls, so the helper setters that
            // the bindings trigger find the layouts already assigned.
            var bindingSet = this.CreateBindingSet<AltaCuentaFondosView, AltaCuentaFondosViewModel>();
            bindingSet.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentasExpanded);
            bindingSet.Bind(this).For(v => v.AceptacionExpandedHelper).To(vm => vm.AceptacionExpanded);
            bindingSet.Bind(this).For(v => v.ResumenExpandedHelper).To(vm => vm.ResumenExpanded);
            
            // IsEnabled is named by a string, so the compiler does not check it against
            // ExpandableLayout. A rename there must be matched here.
            bindingSet.Bind(elCuenta).For("IsEnabled").To(vm => vm.CuentaCargoEnabled);
            bindingSet.Bind(elCondiciones).For("IsEnabled").To(vm => vm.AceptacionEnabled);
            bindingSet.Bind(elResumen).For("IsEnabled").To(vm => vm.ResumenEnabled);

            // Nothing above takes effect until Apply runs.
            bindingSet.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            
            // One handler serves all three layouts and tells them apart by sender. It is attached
            // on resume and removed on pause, so user toggles reach the view model only while the
            // fragment is resumed.
            elCuenta.OnExpandedChanged += Expandable_OnExpandedChanged;
            elCondiciones.OnExpandedChanged += Expandable_OnExpandedChanged;
            elResumen.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            elCuenta.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elCondiciones.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elResumen.OnExpandedChanged -= Expandable_OnExpandedChanged;

            base.OnPause();
        }

        /// <summary>
        /// Compares the sender by reference against the three stored layouts. A sender that matches
        /// none is ignored and no flag changes.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elCuenta)
            {
                ViewModel.CuentasExpanded = e;
            }
            else if (sender == elCondiciones)
            {
                ViewModel.AceptacionExpanded = e;
            }
            else if (sender == elResumen)
            {
                ViewModel.ResumenExpanded = e;
            }
        }

        public bool CuentasExpandedHelper
        {
            get => _cuentasExpandedHelper;
            // Stores the value first, then opens or closes elCuenta immediately. The ?. lets the
            // setter run without throwing while elCuenta is still null.
            set
            {
                this._cuentasExpandedHelper = value;
                if (CuentasExpandedHelper) {
                    elCuenta?.ShowNow();
                } else {
                    elCuenta?.HideNow();
                }
            }
        }

        public bool AceptacionExpandedHelper
        {
            get => _aceptacionExpandedHelper;
            set
            {
                // Same pattern as CuentasExpandedHelper, applied to elCondiciones.
                this._aceptacionExpandedHelper = value;
                if (AceptacionExpandedHelper) {
                    elCondiciones?.ShowNow();
                } else {
                    elCondiciones?.HideNow();
                }
            }
        }

        public bool ResumenExpandedHelper
        {
            get => _resumenExpandedHelper;
            set
            {
                // Same pattern as CuentasExpandedHelper, applied to elResumen.
                this._resumenExpandedHelper = value;
                if (ResumenExpandedHelper) {
                    elResumen?.ShowNow();
                } else {
                    elResumen?.HideNow();
                }
            }
        }

    }
}
