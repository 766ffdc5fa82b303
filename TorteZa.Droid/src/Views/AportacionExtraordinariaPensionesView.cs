/*
 * Form screen with three collapsible sections whose open state is mirrored between the view and
 * the view model. Bindings push the view model's three flags into helper properties, whose setters
 * open or close the matching section immediately. One OnExpandedChanged handler, attached in
 * OnResume and removed in OnPause, writes user toggles back to the matching flag.
 */
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true,
        popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    public class AportacionExtraordinariaPensionesView : BaseFragment<AportacionExtraordinariaPensionesViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_aportacion_extraordinaria_pensiones;

        private ExpandableLayout elCuentaPlanPensiones;
        private ExpandableLayout elPlanesPensiones;
        private ExpandableLayout elImporte;
        /// <summary>
        /// Backing fields holding the last value pushed by the binding; the getters return them as
        /// stored.
        /// </summary>
        bool _cuentasPlanPensionesExpandedHelper;
        bool _planPensionesExpandedHelper;
        bool _importeExpandedHelper;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            elCuentaPlanPensiones = view.FindViewById<ExpandableLayout>(Resource.Id.el_cuentas_pp);
            elPlanesPensiones = view.FindViewById<ExpandableLayout>(Resource.Id.el_planes_pensiones);
            elImporte = view.FindViewById<ExpandableLayout>(Resource.Id.el_importe);

            // The binding set is applied only after the three sections are found, so any value the
            // binding pushes reaches an existing section.
            var set = this.CreateBindingSet<AportacionExtraordinariaPensionesView, AportacionExtraordinariaPensionesViewModel>();
            set.Bind(this).For(v => v.CuentasPlanPensionesExpandedHelper).To(vm => vm.CuentasPlanPensionesExpanded);
            set.Bind(this).For(v => v.PlanPensionesExpandedHelper).To(vm => vm.PlanPensionesExpanded);
            set.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.ImporteExpanded);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // All three sections share one handler, which dispatches on sender.
            elCuentaPlanPensiones.OnExpandedChanged += Expandable_OnExpandedChanged;
            elPlanesPensiones.OnExpandedChanged += Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged += Expandable_OnExpandedChanged;
        }
        public override void OnPause()
        {
            // Removing the handlers undoes the subscriptions made in OnResume; skipping this would
            // stack another handler on each resume.
            elCuentaPlanPensiones.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elPlanesPensiones.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elImporte.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        /// <summary>
        /// Maps the section that fired to its view-model flag; a sender matching none of the three
        /// sections changes nothing.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elCuentaPlanPensiones)
                ViewModel.CuentasPlanPensionesExpanded = e;
            else if (sender == elPlanesPensiones)
                ViewModel.PlanPensionesExpanded = e;
            else if (sender == elImporte)
                ViewModel.ImporteExpanded = e;
        }

        /// <summary>
        /// The setter stores the value first and then reads it back through the getter, so the
        /// section that is shown or hidden matches the stored flag; a section missing from the
        /// layout is skipped by the null-conditional calls.
        /// </summary>
        public bool CuentasPlanPensionesExpandedHelper
        {
            get { return _cuentasPlanPensionesExpandedHelper; }
            set
            {
                _cuentasPlanPensionesExpandedHelper = value;
                if (CuentasPlanPensionesExpandedHelper)
                    elCuentaPlanPensiones?.ShowNow();
                else
                    elCuentaPlanPensiones?.HideNow();
            }
        }
        /// <summary>
        /// Same pattern as CuentasPlanPensionesExpandedHelper, applied to the elPlanesPensiones
        /// section.
        /// </summary>
        public bool PlanPensionesExpandedHelper
        {
            get { return _planPensionesExpandedHelper; }
            set
            {
                _planPensionesExpandedHelper = value;
                if (PlanPensionesExpandedHelper)
                    elPlanesPensiones?.ShowNow();
                else
                    elPlanesPensiones?.HideNow();
            }
        }
        /// <summary>
        /// Same pattern again, applied to the elImporte section.
        /// </summary>
        public bool ImporteExpandedHelper
        {
            get { return _importeExpandedHelper; }
            set
            {
                _importeExpandedHelper = value;
                if (ImporteExpandedHelper)
                    elImporte?.ShowNow();
                else
                    elImporte?.HideNow();
            }
        }
    }
}
