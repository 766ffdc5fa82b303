/*
 * Runs a fragment with two collapsible sections whose open states stay in two-way sync with the
 * view model's CuentaExpanded and OrdenesExpanded flags. Bindings push each flag into a helper
 * property whose setter shows or hides its ExpandableLayout. User toggles flow back through
 * OnExpandedChanged, and CuentaEnabled and OrdenesEnabled switch each section on or off. Pausing
 * also closes the soft keyboard.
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
    [Register("torteza.droid.views.AnularOrdenFondosInversionView")]
    public class AnularOrdenFondosInversionView : BaseFragment<AnularOrdenFondosInversionViewModel>
    {
        private global::Android.Views.View view;
        private ExpandableLayout elCuentas;
        private ExpandableLayout elOrdenes;
        private bool _CuentasExpandedHelper;
        private bool _OrdenesExpandedHelper;
        protected override int FragmentId => Resource.Layout.anular_orden_fondos_inversion_view;

        public override global::Android.Views.View OnCreateView(global::Android.Views.LayoutInflater inflater, global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            
            // The elCuentas field is looked up under the layout id elCuenta, not elCuentas.
            this.elCuentas = view.FindViewById<ExpandableLayout>(Resource.Id.elCuenta);
            this.elOrdenes = view.FindViewById<ExpandableLayout>(Resource.Id.elOrdenes);
            
            var bindingSet = this.CreateBindingSet<AnularOrdenFondosInversionView, AnularOrdenFondosInversionViewModel>();
            
            // The plural-named helper binds to the singular CuentaExpanded on the view model.
            bindingSet.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentaExpanded);
            bindingSet.Bind(this).For(v => v.OrdenesExpandedHelper).To(vm => vm.OrdenesExpanded);

            bindingSet.Bind(this.elCuentas).For("IsEnabled").To(vm => vm.CuentaEnabled);
            bindingSet.Bind(this.elOrdenes).For("IsEnabled").To(vm => vm.OrdenesEnabled);

            bindingSet.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The handlers are attached only between resume and pause, so toggles made while
            // paused never reach the view model.
            elCuentas.OnExpandedChanged += Expandable_OnExpandedChanged;
            elOrdenes.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            // Here base.OnPause runs before the handlers are removed. Afterwards the base class's
            // CloseSoftKeyboard is called with true.
            base.OnPause();
            elCuentas.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elOrdenes.OnExpandedChanged -= Expandable_OnExpandedChanged;
            CloseSoftKeyboard(true);
        }

        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            // Identifies the section by reference; any other sender leaves both flags untouched.
            if (sender == elCuentas)
            {
                ViewModel.CuentaExpanded = e;
            }
            else if (sender == elOrdenes)
            {
                ViewModel.OrdenesExpanded = e;
            }
        }

        public bool CuentasExpandedHelper
        {
            get => _CuentasExpandedHelper;
            // Stores the value, then shows or hides elCuentas at once. The ?. skips the call while
            // the layout has not yet been found.
            set
            {
                _CuentasExpandedHelper = value;
                if (_CuentasExpandedHelper) {
                    elCuentas?.ShowNow();
                } else {
                    elCuentas?.HideNow();
                }
            }
        }

        public bool OrdenesExpandedHelper
        {
            get => _OrdenesExpandedHelper;
            // Same pattern as CuentasExpandedHelper, applied to elOrdenes.
            set
            {
                _OrdenesExpandedHelper = value;
                if (_OrdenesExpandedHelper) {
                    elOrdenes?.ShowNow();
                } else {
                    elOrdenes?.HideNow();
                }
            }
        }
    }
}
