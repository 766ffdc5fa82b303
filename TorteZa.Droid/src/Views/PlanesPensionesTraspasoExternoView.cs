/*
 * Shows the external pension transfer form with four expandable sections and keeps each section's
 * open state matched with a flag on the view model, in both directions. View-model flags reach the
 * sections through bindings to four helper properties, whose setters open or close the matching
 * section at once. When the user opens or closes a section, OnExpandedChanged reports it to one
 * shared handler, which writes the matching flag. That handler is attached only between OnResume
 * and OnPause.
 */
using Android.App;
using Android.Runtime;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using Android.OS;
using Android.Views;
using MvvmCross.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.PlanesPensionesTraspasoExternoView")]
    public class PlanesPensionesTraspasoExternoView : BaseFragment<PlanesPensionesTraspasoExternoViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_planes_pensiones_traspaso_externo;
        private ExpandableLayout elCuentaPlanPensiones;
        private ExpandableLayout elPlanPensionesOrigen;
        private ExpandableLayout elPlanPensionesDestino;
        private ExpandableLayout elTipoTraspaso;
        /// <summary>
        /// Root view from the base class, kept as a field and returned to Android.
        /// </summary>
        private View view;

        /// <summary>
        /// Backing values for the helper properties; they read false until the binding first sets
        /// them.
        /// </summary>
        private bool _cuentasExpandedHelper = false;
        private bool _pensionesOrigenExpandedHelper = false;
        private bool _pensionesDestinoExpandedHelper = false;
        private bool _tipoTraspasoExpandedHelper = false;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            elCuentaPlanPensiones = view.FindViewById<ExpandableLayout>(Resource.Id.el_cuenta_plan_pensiones);
            elPlanPensionesOrigen = view.FindViewById<ExpandableLayout>(Resource.Id.el_plan_pensiones_origen);
            elPlanPensionesDestino = view.FindViewById<ExpandableLayout>(Resource.Id.el_plan_pensiones_destino);
            elTipoTraspaso = view.FindViewById<ExpandableLayout>(Resource.Id.el_tipo_traspaso);

            // The binding target is this fragment, so changes to the view-model flags arrive as
            // calls to the helper setters below.
            var set = this.CreateBindingSet<PlanesPensionesTraspasoExternoView, PlanesPensionesTraspasoExternoViewModel>();
            set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentasPlanPensionesExpanded);
            set.Bind(this).For(v => v.PensionesOrigenExpandedHelper).To(vm => vm.PlanPensionesOrigenExpanded);
            set.Bind(this).For(v => v.PensionesDestinoExpandedHelper).To(vm => vm.PlanPensionesDestinoExpanded);
            // The transfer-type section is tied to ImporteExpanded. The shared handler writes that
            // same flag for elTipoTraspaso, so both directions use one property.
            set.Bind(this).For(v => v.TipoTraspasoExpandedHelper).To(vm => vm.ImporteExpanded);
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribed on every resume and removed in OnPause. Without the removal, each resume
            // would add another subscription, and one toggle would write the flag several times.
            elCuentaPlanPensiones.OnExpandedChanged += Expandable_OnExpandedChanged;
            elPlanPensionesOrigen.OnExpandedChanged += Expandable_OnExpandedChanged;
            elPlanPensionesDestino.OnExpandedChanged += Expandable_OnExpandedChanged;
            elTipoTraspaso.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            // Handlers are removed before base.OnPause, so no section change reaches the view
            // model once pausing starts.
            elCuentaPlanPensiones.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elPlanPensionesOrigen.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elPlanPensionesDestino.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elTipoTraspaso.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        /// <summary>
        /// Sender is compared by reference with the four stored layouts, and a sender matching none
        /// is ignored. Example: the user opens elPlanPensionesOrigen, so e is true and
        /// PlanPensionesOrigenExpanded becomes true. If the view model raises a change for it, the
        /// binding calls PensionesOrigenExpandedHelper with true, which calls ShowNow on the
        /// already open section.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elCuentaPlanPensiones)
            {
                ViewModel.CuentasPlanPensionesExpanded = e;
            }
            else if (sender == elPlanPensionesOrigen)
            {
                ViewModel.PlanPensionesOrigenExpanded = e;
            }
            else if (sender == elPlanPensionesDestino)
            {
                ViewModel.PlanPensionesDestinoExpanded = e;
            }
            else if (sender == elTipoTraspaso)
            {
                ViewModel.ImporteExpanded = e;
            }
        }

        /// <summary>
        /// Setter stores the value first and then opens or closes the section immediately. If the
        /// layout was not found, only the flag is stored.
        /// </summary>
        public bool CuentasExpandedHelper
        {
            get
            {
                return _cuentasExpandedHelper;
            }
            set
            {
                _cuentasExpandedHelper = value;
                if (CuentasExpandedHelper)
                    elCuentaPlanPensiones?.ShowNow();
                else
                    elCuentaPlanPensiones?.HideNow();
            }
        }

        /// <summary>
        /// Same pattern as CuentasExpandedHelper, for the origin-plan section.
        /// </summary>
        public bool PensionesOrigenExpandedHelper
        {
            get
            {
                return _pensionesOrigenExpandedHelper;
            }
            set
            {
                _pensionesOrigenExpandedHelper = value;
                if (PensionesOrigenExpandedHelper)
                    elPlanPensionesOrigen?.ShowNow();
                else
                    elPlanPensionesOrigen?.HideNow();
            }
        }

        /// <summary>
        /// Same pattern, for the destination-plan section.
        /// </summary>
        public bool PensionesDestinoExpandedHelper
        {
            get
            {
                return _pensionesDestinoExpandedHelper;
            }
            set
            {
                _pensionesDestinoExpandedHelper = value;
                if (PensionesDestinoExpandedHelper)
                    elPlanPensionesDestino?.ShowNow();
                else
                    elPlanPensionesDestino?.HideNow();
            }
        }

        /// <summary>
        /// Same pattern, for the transfer-type section, which is bound to ImporteExpanded.
        /// </summary>
        public bool TipoTraspasoExpandedHelper
        {
            get
            {
                return _tipoTraspasoExpandedHelper;
            }
            set
            {
                _tipoTraspasoExpandedHelper = value;
                if (TipoTraspasoExpandedHelper)
                    elTipoTraspaso?.ShowNow();
                else
                    elTipoTraspaso?.HideNow();
            }
        }
    }
}
