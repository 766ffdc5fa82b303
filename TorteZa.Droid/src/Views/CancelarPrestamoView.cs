/*
 * Hosts the loan-cancellation form with three expandable sections (loan, charge account, amount),
 * whose open or closed state is kept in sync with the view model in both directions. The binding
 * set pushes the view model's expanded flags into the helper properties, which open or close the
 * layouts at once. The layouts' OnExpandedChanged events write the user's toggles back to the view
 * model. The charge-account and amount sections are also enabled or disabled from view-model
 * flags, and event handlers run only between OnResume and OnPause.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true)]
    [Register("torteza.droid.views.CancelarPrestamoView")]
    public class CancelarPrestamoView : BaseFragment<CancelarPrestamoViewModel>
    {
        private View view;
        private ExpandableLayout elPrestamo;
        private ExpandableLayout elCuentaCargo;
        private ExpandableLayout elImporte;

        /// <summary>
        /// Backing fields for the bound helper properties; each only stores the last value set.
        /// </summary>
        private bool _prestamoExpandedHelper;
        private bool _cuentaCargoExpandedHelper;
        private bool _importeExpandedHelper;

        protected override int FragmentId => Resource.Layout.cancellaran_prestamo_fragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            elPrestamo = view.FindViewById<ExpandableLayout>(Resource.Id.elPrestamo);
            elCuentaCargo = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentaCargo);
            elImporte = view.FindViewById<ExpandableLayout>(Resource.Id.elImporte);

            // The layouts are looked up before the bindings are applied, so values pushed through
            // these bindings find the layouts to open or close.
            var bindingSet = this.CreateBindingSet<CancelarPrestamoView, CancelarPrestamoViewModel>();
            bindingSet.Bind(this).For(v => v.PrestamoExpandedHelper).To(vm => vm.PrestamoExpanded);
            bindingSet.Bind(this).For(v => v.CuentaCargoExpandedHelper).To(vm => vm.CuentaExpanded);
            bindingSet.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.ImporteExpanded);
            bindingSet.Bind(elCuentaCargo).For("IsEnabled").To(vm => vm.CuentaCargoEnabled);
            bindingSet.Bind(elImporte).For("IsEnabled").To(vm => vm.ImporteEnabled);
            bindingSet.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

             // Subscribing here and removing in OnPause keeps exactly one handler per layout
             // across repeated resume and pause cycles.
             elPrestamo.OnExpandedChanged += Expandable_OnExpandedChanged;
             elCuentaCargo.OnExpandedChanged += Expandable_OnExpandedChanged;
             elImporte.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            elPrestamo.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elCuentaCargo.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        /// <summary>
        /// One handler serves all three layouts. The sender decides which view-model flag receives
        /// the new expanded state e, and any other sender is ignored.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elPrestamo)
            {
                ViewModel.PrestamoExpanded = e;
            }
            else if (sender == elCuentaCargo)
            {
                ViewModel.CuentaExpanded = e;
            }
            else if (sender == elImporte)
            {
                ViewModel.ImporteExpanded = e;
            }
        }

        /// <summary>
        /// When the binding sets this, it opens or closes the loan section immediately through
        /// ShowNow or HideNow. The null-conditional call skips the change if the layout has not
        /// been looked up; the other two helpers follow the same pattern.
        /// </summary>
        public bool PrestamoExpandedHelper
        {
            get => _prestamoExpandedHelper;
            set
            {
                _prestamoExpandedHelper = value;
                if (PrestamoExpandedHelper)
                {
                    elPrestamo?.ShowNow();
                }
                else
                {
                    elPrestamo?.HideNow();
                }
            }
        }
        public bool CuentaCargoExpandedHelper
        {
            get => _cuentaCargoExpandedHelper;
            set
            {
                _cuentaCargoExpandedHelper = value;
                if (CuentaCargoExpandedHelper)
                {
                    elCuentaCargo?.ShowNow();
                }
                else
                {
                    elCuentaCargo?.HideNow();
                }
            }
        }
        public bool ImporteExpandedHelper
        {
            get => _importeExpandedHelper;
            set
            {
                _importeExpandedHelper = value;
                if (ImporteExpandedHelper)
                {
                    elImporte?.ShowNow();
                }
                else
                {
                    elImporte?.HideNow();
                }
            }
        }
    }
}
