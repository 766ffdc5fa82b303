/*
 * Shows the form for creating a periodic transfer as five collapsible sections and keeps each
 * section's open state in step with the view model in both directions. The view model drives the
 * sections through the *ExpandedHelper properties bound in OnCreateView, whose setters open or
 * close the matching ExpandableLayout. User expand or collapse actions flow back through
 * Expandable_OnExpandedChanged, which writes the matching view model flag, and it is attached only
 * between OnResume and OnPause. A busy flag from the view model also disables the close control in
 * the activity's toolbar.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using static Android.Views.ViewGroup;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using static Android.Widget.RadioGroup;
using AndroidX.AppCompat.App;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasCrearView")]
    public class TransferenciasPeriodicasCrearView : BaseFragment<TransferenciasPeriodicasCrearViewModel>
    {
        View view;
        //Secciones Desplegables
        private ExpandableLayout elCuentaOrigen;
        private ExpandableLayout elCuentaDestino;
        private ExpandableLayout elImporteTextoConcepto;
        private ExpandableLayout elFechaPrimeraTransferencia;
        private ExpandableLayout elPeriodicidadDuracion;
        //Spinners
        private Spinner spinnerConcepto;
        private Spinner spinnerPeriodicidad;
        private Spinner spinnerDuracion;
        //Header Animation
        private Toolbar toolbar;
        /// <summary>
        /// Close control inside the activity's toolbar, enabled or disabled by
        /// IsBusyVerificacionVop.
        /// </summary>
        private CustomTextView ivClose;

        protected override int FragmentId => Resource.Layout.fragment_transferenciasperiodicas_crear;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            //Definición Secciones Desplegables
            elCuentaOrigen = view.FindViewById<ExpandableLayout>(Resource.Id.el_CrearTransferenciaPeriodica_CuentaOrigen);
            elCuentaDestino  = view.FindViewById<ExpandableLayout>(Resource.Id.el_CrearTransferenciaPeriodica_CuentaDestino);
            elImporteTextoConcepto = view.FindViewById<ExpandableLayout>(Resource.Id.el_CrearTransferenciaPeriodica_DetallesOperacion);
            elFechaPrimeraTransferencia = view.FindViewById<ExpandableLayout>(Resource.Id.el_CrearTransferenciaPeriodica_FechaPrimeraTransferencia);
            elPeriodicidadDuracion = view.FindViewById<ExpandableLayout>(Resource.Id.el_CrearTransferenciaPeriodica_PeriodicidadDuracion);

            spinnerConcepto = view.FindViewById<Spinner>(Resource.Id.sp_CrearTransferenciaPeriodica_Concepto);
            spinnerPeriodicidad = view.FindViewById<Spinner>(Resource.Id.sp_CrearTransferenciaPeriodica_Periodicidad);
            spinnerDuracion = view.FindViewById<Spinner>(Resource.Id.sp_CrearTransferenciaPeriodica_Duracion);

            //Header Animation
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            // Searched within the toolbar, so the toolbar layout must contain iv_Toolbar_Close;
            // the IsBusyVerificacionVop setter uses this reference without a null check.
            ivClose = toolbar.FindViewById<CustomTextView>(Resource.Id.iv_Toolbar_Close);

            // Built only after every section and the close control have been found, so the values
            // pushed when the bindings apply reach setters whose targets are already assigned.
            var set = this.CreateBindingSet<TransferenciasPeriodicasCrearView, TransferenciasPeriodicasCrearViewModel>();
            // Values travel from the view model into these view properties; changes made by the
            // user go back through Expandable_OnExpandedChanged instead.
            set.Bind(this).For(v => v.CuentaOrigenExpandedHelper).To(vm => vm.CuentasOrigenExpanded);
            set.Bind(this).For(v => v.CuentasDestinoExpandedHelper).To(vm => vm.DestinoExpanded);
            set.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.ImporteExpanded);
            set.Bind(this).For(v => v.FechaExpandedHelper).To(vm => vm.FechaPrimeraTransferenciaExpanded);
            set.Bind(this).For(v => v.PeriodicidadExpandedHelper).To(vm => vm.PeriodicidadExpanded);
            set.Bind(this).For(v => v.IsBusyVerificacionVop).To(vm => vm.IsBusyVerificacionVop);

            // Applying the set activates every binding and pushes the current view model values,
            // so each section starts open or closed to match the view model.
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Pairs with the removals in OnPause: each resume adds one handler per section and
            // each pause removes it, so repeated cycles never leave duplicate handlers.
            elCuentaOrigen.OnExpandedChanged += Expandable_OnExpandedChanged;
            elCuentaDestino.OnExpandedChanged += Expandable_OnExpandedChanged;
            elImporteTextoConcepto.OnExpandedChanged += Expandable_OnExpandedChanged;
            elFechaPrimeraTransferencia.OnExpandedChanged += Expandable_OnExpandedChanged;
            elPeriodicidadDuracion.OnExpandedChanged += Expandable_OnExpandedChanged;
        }

        public override void OnPause()
        {
            // Detached before base.OnPause so user expand or collapse actions stop reaching the
            // view model once the fragment leaves the foreground.
            elCuentaOrigen.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elCuentaDestino.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elImporteTextoConcepto.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elFechaPrimeraTransferencia.OnExpandedChanged -= Expandable_OnExpandedChanged;
            elPeriodicidadDuracion.OnExpandedChanged -= Expandable_OnExpandedChanged;
            base.OnPause();
        }

        #region Bindings
        /// <summary>
        /// Finds the section that raised the event by reference comparison and copies the new state
        /// e to its view model flag. For example, collapsing the destination account section
        /// arrives with sender elCuentaDestino and e false, and sets ViewModel.DestinoExpanded to
        /// false. A sender matching none of the five sections is ignored.
        /// </summary>
        private void Expandable_OnExpandedChanged(object sender, bool e)
        {
            if (sender == elCuentaOrigen)
                ViewModel.CuentasOrigenExpanded = e;
            else if (sender == elCuentaDestino)
                ViewModel.DestinoExpanded = e;
            else if (sender == elImporteTextoConcepto)
                ViewModel.ImporteExpanded = e;
            else if (sender == elFechaPrimeraTransferencia)
                ViewModel.FechaPrimeraTransferenciaExpanded = e;
            else if (sender == elPeriodicidadDuracion)
                ViewModel.PeriodicidadExpanded = e;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Backing fields for the bound properties; each keeps the last value received even when
        /// its section could not be updated yet.
        /// </summary>
        private bool _cuentaOrigenExpandedHelper;
        private bool _cuentasDestinoExpandedHelper;
        private bool _importeExpandedHelper;
        private bool _fechaExpandedHelper;
        private bool _periodicidadExpandedHelper;
        private bool _IsBusyVerificacionVop;

        /// <summary>
        /// Opens elCuentaOrigen on true and closes it on false. The ?. skips the call when the
        /// section is still null, for example if set before OnCreateView finds it, while the field
        /// still records the value. The next four setters follow the same pattern for their own
        /// sections.
        /// </summary>
        public bool CuentaOrigenExpandedHelper
        {
            get { return _cuentaOrigenExpandedHelper; }
            set
            {
                _cuentaOrigenExpandedHelper = value;
                if (CuentaOrigenExpandedHelper)
                {
                    elCuentaOrigen?.ShowNow();
                }
                else
                {
                    elCuentaOrigen?.HideNow();
                }
            }
        }

        public bool CuentasDestinoExpandedHelper
        {
            get { return _cuentasDestinoExpandedHelper; }
            set
            {
                _cuentasDestinoExpandedHelper = value;
                if (CuentasDestinoExpandedHelper)
                {
                    elCuentaDestino?.ShowNow();
                }
                else
                {
                    elCuentaDestino?.HideNow();
                }
            }
        }

        public bool ImporteExpandedHelper
        {
            get { return _importeExpandedHelper; }
            set
            {
                _importeExpandedHelper = value;
                if (ImporteExpandedHelper)
                {
                    elImporteTextoConcepto?.ShowNow();
                }
                else
                {
                    elImporteTextoConcepto?.HideNow();
                }
            }
        }

        public bool FechaExpandedHelper
        {
            get { return _fechaExpandedHelper; }
            set
            {
                _fechaExpandedHelper = value;
                if (FechaExpandedHelper)
                {
                    elFechaPrimeraTransferencia?.ShowNow();
                }
                else
                {
                    elFechaPrimeraTransferencia?.HideNow();
                }
            }
        }

        public bool PeriodicidadExpandedHelper
        {
            get { return _periodicidadExpandedHelper; }
            set
            {
                _periodicidadExpandedHelper = value;
                if (PeriodicidadExpandedHelper)
                {
                    elPeriodicidadDuracion?.ShowNow();
                }
                else
                {
                    elPeriodicidadDuracion?.HideNow();
                }
            }
        }

        /// <summary>
        /// Keeps the toolbar close control disabled while the view model reports the verification
        /// as busy and enables it again when that ends; it must not be set before OnCreateView
        /// assigns ivClose.
        /// </summary>
        public bool IsBusyVerificacionVop
        {
            get { return _IsBusyVerificacionVop; }
            set
            {
                _IsBusyVerificacionVop = value;
                if (value)
                    ivClose.Enabled = false;
                else
                    ivClose.Enabled = true;
            }
        }

        #endregion
    }
}
