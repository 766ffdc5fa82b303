/*
 * Shows the detail of one pension plan movement. The movement arrives in
 * MovimientoPensionDetailViewModelArgs, and Initialize copies its values once into bindable
 * properties: strings for text fields, AmountViewModel instances tagged with "€" for money fields,
 * and two localized captions built from the plan's valuation date. Nothing is fetched or
 * recalculated; the screen only reformats what the caller passed in. Going back closes the view
 * model through the navigation service.
 */
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Represent the arguments that will be passed to the <see cref="MovimientoPensionDetailViewModel"/>.
    /// </summary>
    public class MovimientoPensionDetailViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Read once in Initialize; the strings and new AmountViewModel instances made from it do
        /// not follow later changes, while ImporteMovimiento shares the movement's own Importe
        /// object.
        /// </summary>
        public MovimientosPlanPensionesItemViewModel Movimiento { get; set; }
    }

    /// <summary>
    /// Read-only detail screen: within this class every property is assigned only in Initialize.
    /// </summary>
    public class MovimientoPensionDetailViewModel : BaseWizardViewModel<MovimientoPensionDetailViewModelArgs>
    {
        #region Variables
        /// <summary>
        /// Backing fields for the properties below, each written only through SetProperty.
        /// </summary>
        private AmountViewModel _ImporteMovimiento;
        private string _FechaCreacion;
        private string _FechaOperacion;
        private string _Operacion;
        private AmountViewModel _SaldoParticipacionesMovimiento;
        private AmountViewModel _ValorLiquidativoMovimiento;
        private string _Cuenta;
        private string _Titular;
        private string _PlanEmpleo;
        private string _Participaciones;
        private AmountViewModel _SaldoParticipacionesPlan;
        private AmountViewModel _SaldoParticipacionesAnteriorPlan;
        private AmountViewModel _ValorLiquidativoPlan;
        private AmountViewModel _Saldo;
        private string _SaldoStr;
        /// <summary>
        /// Backs the ValorLiquidativoStr property, not a property of its own name.
        /// </summary>
        private string _ValorLiquidativoAFecha;
        #endregion
        /// <summary>
        /// Returns true for this screen, overriding the base value.
        /// </summary>
        public override bool OcultarToolbarInferior => true;
        public MovimientoPensionDetailViewModel() : base() { }
        /// <summary>
        /// The base initialization runs before the try, so a failure there reaches the caller and
        /// IsBusy is never raised. Every later step is inside the try, so an exception goes to
        /// HandleTalvotixError and the finally always clears IsBusy.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");


                // The null-conditional chain yields null when InputParameter or Movimiento is
                // missing, leaving the property null.
                ImporteMovimiento = InputParameter?.Movimiento?.Importe;
                // With the custom format dd/MM/yyyy, day 5 of month 3 renders as 05/03 followed by
                // the four-digit year, and the slash becomes the current culture's date separator.
                // FechaCreacion comes from the movement's FechaOperacion, while FechaOperacion
                // takes the preformatted FechaOperacionStr.
                FechaCreacion = InputParameter?.Movimiento?.FechaOperacion.ToString("dd/MM/yyyy");
                FechaOperacion = InputParameter?.Movimiento?.FechaOperacionStr;
                Operacion = InputParameter?.Movimiento.TipoOperacionMovimiento;
                SaldoParticipacionesMovimiento = new AmountViewModel(Convert.ToDouble(InputParameter?.Movimiento?.SaldoParticipacionesMovimiento), "€");
                ValorLiquidativoMovimiento = new AmountViewModel(Convert.ToDouble(InputParameter?.Movimiento?.ValorLiquidativoMovimiento), "€");
                Cuenta = InputParameter?.Movimiento?.CuentaAsociada;
                Titular = InputParameter?.Movimiento?.NombreTitular;
                PlanEmpleo = InputParameter?.Movimiento?.NombrePlan;
                // The same ParticipacionesPlan31Diciembre2006 value also feeds
                // SaldoParticipacionesAnteriorPlan two lines below, there wrapped as an
                // AmountViewModel.
                Participaciones = InputParameter?.Movimiento?.ParticipacionesPlan31Diciembre2006.ToString();
                SaldoParticipacionesPlan = new AmountViewModel(Convert.ToDouble(InputParameter?.Movimiento?.SaldoParticipacionesPlan), "€");
                SaldoParticipacionesAnteriorPlan = new AmountViewModel(Convert.ToDouble(InputParameter?.Movimiento?.ParticipacionesPlan31Diciembre2006), "€");
                // The localized ValorLiquidativoAFecha text serves as a composite format string: a
                // {0} placeholder in it receives the plan's valuation date as dd/MM/yyyy, and a
                // null date is inserted as an empty string.
                ValorLiquidativoStr = string.Format(GetLocalizedText("ValorLiquidativoAFecha"), InputParameter?.Movimiento?.FechaValorLiquidativoPlan.ToString("dd/MM/yyyy"));
                Saldo = new AmountViewModel(Convert.ToDouble(InputParameter?.Movimiento?.SaldoPlan), "€");
                ValorLiquidativoPlan = new AmountViewModel(Convert.ToDouble(InputParameter?.Movimiento?.ValorLiquidativoPlan), "€");
                // Built like ValorLiquidativoStr, from the localized Saldo text and the same
                // FechaValorLiquidativoPlan, so both captions show one date.
                SaldoStr = string.Format(GetLocalizedText("Saldo"),  InputParameter?.Movimiento?.FechaValorLiquidativoPlan.ToString("dd/MM/yyyy"));

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Runs on success and failure alike, so the busy state never stays on after this
                // method.
                IsBusy = false;
            }
        }
        #region Vars

        /// <summary>
        /// Gets or sets the ImporteMovimiento.
        /// </summary>
        public AmountViewModel ImporteMovimiento
        {
            get { return _ImporteMovimiento; }
            set { SetProperty(ref _ImporteMovimiento, value); }
        }

        /// <summary>
        /// Gets or sets the FechaCreacion.
        /// </summary>
        public string FechaCreacion
        {
            get { return _FechaCreacion; }
            set { SetProperty(ref _FechaCreacion, value); }
        }

        /// <summary>
        /// Gets or sets the FechaOperacion.
        /// </summary>
        public string FechaOperacion
        {
            get { return _FechaOperacion; }
            set { SetProperty(ref _FechaOperacion, value); }
        }

        /// <summary>
        /// Gets or sets the Operacion.
        /// </summary>
        public string Operacion
        {
            get { return _Operacion; }
            set { SetProperty(ref _Operacion, value); }
        }

        /// <summary>
        /// Gets or sets the SaldoParticipacionesMovimiento.
        /// </summary>
        public AmountViewModel SaldoParticipacionesMovimiento
        {
            get { return _SaldoParticipacionesMovimiento; }
            set { SetProperty(ref _SaldoParticipacionesMovimiento, value); }
        }

        /// <summary>
        /// Gets or sets the ValorLiquidativoMovimiento.
        /// </summary>
        public AmountViewModel ValorLiquidativoMovimiento
        {
            get { return _ValorLiquidativoMovimiento; }
            set { SetProperty(ref _ValorLiquidativoMovimiento, value); }
        }

        /// <summary>
        /// Gets or sets the Cuenta.
        /// </summary>
        public string Cuenta
        {
            get { return _Cuenta; }
            set { SetProperty(ref _Cuenta, value); }
        }

        /// <summary>
        /// Gets or sets the Titular.
        /// </summary>
        public string Titular
        {
            get { return _Titular; }
            set { SetProperty(ref _Titular, value); }
        }

        /// <summary>
        /// Gets or sets the PlanEmpleo.
        /// </summary>
        public string PlanEmpleo
        {
            get { return _PlanEmpleo; }
            set { SetProperty(ref _PlanEmpleo, value); }
        }

        /// <summary>
        /// Gets or sets the Participaciones.
        /// </summary>
        public string Participaciones
        {
            get { return _Participaciones; }
            set { SetProperty(ref _Participaciones, value); }
        }

        /// <summary>
        /// Gets or sets the SaldoParticipaciones.
        /// </summary>
        public AmountViewModel SaldoParticipacionesPlan
        {
            get { return _SaldoParticipacionesPlan; }
            set { SetProperty(ref _SaldoParticipacionesPlan, value); }
        }

        /// <summary>
        /// Gets or sets the SaldoParticipacionesAnteriores.
        /// </summary>
        public AmountViewModel SaldoParticipacionesAnteriorPlan
        {
            get { return _SaldoParticipacionesAnteriorPlan; }
            set { SetProperty(ref _SaldoParticipacionesAnteriorPlan, value); }
        }
        /// <summary>
        /// Gets or sets the ValorLiquidativo.
        /// </summary>
        public AmountViewModel ValorLiquidativoPlan
        {
            get { return _ValorLiquidativoPlan; }
            set { SetProperty(ref _ValorLiquidativoPlan, value); }
        }

        /// <summary>
        /// Gets or sets the Saldo.
        /// </summary>
        public AmountViewModel Saldo
        {
            get { return _Saldo; }
            set { SetProperty(ref _Saldo, value); }
        }
        public string SaldoStr
        {
            get { return _SaldoStr; }
            set { SetProperty(ref _SaldoStr, value); }
        }
        /// <summary>
        /// Reads and writes _ValorLiquidativoAFecha.
        /// </summary>
        public string ValorLiquidativoStr
        {
            get { return _ValorLiquidativoAFecha; }
            set { SetProperty(ref _ValorLiquidativoAFecha, value); }
        }
        #endregion
        /// <summary>
        /// Closes this view model with the base _navigationService; no state is saved or passed
        /// back.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }
}
