/*
 * Keeps three collapsible sections of a fund sale form, for accounts, funds and amount, in step
 * with the view model in both directions. Bindings push the view model's expanded flags into the
 * helper properties, which open or close the matching ExpandableLayout at once. Bindings also push
 * each section's enabled flag onto its layout. When the user toggles a section, one shared handler
 * writes the new state to the view model flag for the layout that raised the event. Toggle
 * handlers are attached only between OnResume and OnPause, and pausing also closes the soft
 * keyboard.
 */
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class VenderFondoInversionView : BaseFragment<VenderFondoInversionViewModel>
    {
        View view;
        protected override int FragmentId => Resource.Layout.vender_fondo_inversion_view;
        ExpandableLayout elCuentas;
        ExpandableLayout elFondos;
        ExpandableLayout elImporte;
        bool _CuentasExpandedHelper;
        bool _FondosExpandedHelper;
        bool _ImporteExpandedHelper;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            elCuentas = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentas);
            elFondos = view.FindViewById<ExpandableLayout>(Resource.Id.elFondos);
            elImporte = view.FindViewById<ExpandableLayout>(Resource.Id.elImporte);

            /* se define el bindings*/

            var set = this.CreateBindingSet<VenderFondoInversionView, VenderFondoInversionViewModel>();
            // The helper setters act on the layouts, so these bindings are created after the
            // FindViewById calls; Apply may set them straight away.
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentaExpanded);
            set.Bind(this).For(v => v.FondosExpandedHelper).To(vm => vm.FondoExpanded);
            set.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.ImporteExpanded);
            // IsEnabled is bound by a property-name string, so renaming that property on
            // ExpandableLayout would not be caught at compile time.
            set.Bind(elCuentas).For("IsEnabled").To(vm => vm.CuentaEnabled);
            set.Bind(elFondos).For("IsEnabled").To(vm => vm.FondoEnabled);
            set.Bind(elImporte).For("IsEnabled").To(vm => vm.ImporteEnabled);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            this.elCuentas.OnExpandedChanged += Expandable_OnExpandedChanged;
            this.elFondos.OnExpandedChanged += Expandable_OnExpandedChanged;
            this.elImporte.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            base.OnPause();

            this.elCuentas.OnExpandedChanged -= Expandable_OnExpandedChanged;
            this.elFondos.OnExpandedChanged -= Expandable_OnExpandedChanged;
            this.elImporte.OnExpandedChanged -= Expandable_OnExpandedChanged;

            // The keyboard is closed on every pause so it does not stay open over the next screen.
            CloseSoftKeyboard(true);
        }

        void Expandable_OnExpandedChanged(object sender, bool e)
        {
            // The sender is compared by reference, which lets one handler serve all three layouts.
            // If the view model raises a change for the flag, the binding calls the matching
            // helper setter again with the same value.
            if (sender == elCuentas) this.ViewModel.CuentaExpanded = e;
            if (sender == elFondos) this.ViewModel.FondoExpanded = e;
            if (sender == elImporte) this.ViewModel.ImporteExpanded = e;
        }

        public bool CuentasExpandedHelper
        {
            get { return _CuentasExpandedHelper; }
            set
            {
                _CuentasExpandedHelper = value;
                // The ?. leaves the layout alone while it has not been found, but the flag is
                // still stored. Show and hide act immediately rather than animating.
                if (_CuentasExpandedHelper) elCuentas?.ShowNow();
                else elCuentas?.HideNow();
            }
        }

        public bool FondosExpandedHelper
        {
            get { return _FondosExpandedHelper; }
            set
            {
                _FondosExpandedHelper = value;
                if (_FondosExpandedHelper) elFondos?.ShowNow();
                else elFondos?.HideNow();
            }
        }

        public bool ImporteExpandedHelper
        {
            get { return _ImporteExpandedHelper; }
            set
            {
                _ImporteExpandedHelper = value;
                if (_ImporteExpandedHelper) elImporte?.ShowNow();
                else elImporte?.HideNow();
            }
        }
    }
}
