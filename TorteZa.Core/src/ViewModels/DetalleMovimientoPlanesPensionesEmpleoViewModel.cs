/*
 * Shows the detail of one pension plan movement using only the item passed in the arguments, with
 * no service call. Initialize copies text fields as they are and formats the operation date as
 * dd/MM/yyyy. It wraps each numeric field in an AmountViewModel with the euro symbol, and it
 * builds two localized labels that embed that formatted date. The bindable properties notify
 * through SetProperty, and back navigation closes the view model.
 */
using System;
using MvvmCross.Commands;
using System.Threading;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The movement item is the only input, and every displayed value is derived from it.
    /// </summary>
    public class DetalleMovimientoPlanesPensionesEmpleoViewModelArgs : BaseViewModelArgs
    {
        public MovimientosPlanPensionesEmpleoItemViewModel Movimiento { get; set; }
    }

    /// <summary>
    /// Holds display-ready values only, and nothing here writes back to the movement item.
    /// </summary>
    public class DetalleMovimientoPlanesPensionesEmpleoViewModel : BaseWizardViewModel<DetalleMovimientoPlanesPensionesEmpleoViewModelArgs>
    {
        private AmountViewModel? _ImporteMovimiento;
        private string? _FechaCreacion;
        private string? _FechaOperacion;
        private string? _Operacion;
        private AmountViewModel? _SaldoParticipacionesMovimiento;
        private AmountViewModel? _ValorLiquidativoMovimiento;
        private string? _Cuenta;
        private string? _Titular;
        private string? _PlanEmpleo;
        private AmountViewModel? _SaldoParticipacionesPlan;
        private AmountViewModel? _SaldoParticipacionesAnteriorPlan;
        private AmountViewModel? _ValorLiquidativoPlan;
        private AmountViewModel? _Saldo;
        private string? _SaldoStr;
        private string? _ValorLiquidativoAFecha;

        public override bool OcultarToolbarInferior => true;

        public DetalleMovimientoPlanesPensionesEmpleoViewModel() : base()
        {
        }

        /// <summary>
        /// All values are copied from the movement item without any service call. Any exception
        /// goes to HandleTalvotixError, and IsBusy is cleared in finally.
        /// </summary>
        public override async Task Initialize()
        {
            // Runs before the try, so its failures are not routed to HandleTalvotixError and
            // IsBusy is not yet set.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                ImporteMovimiento = InputParameter?.Movimiento?.Importe;
                // FechaCreacion is formatted here from the date value, while FechaOperacion reuses
                // the item's own text. When Movimiento is null the whole conditional chain gives
                // null.
                FechaCreacion = InputParameter?.Movimiento?.FechaOperacion.ToString("dd/MM/yyyy");
                FechaOperacion = InputParameter?.Movimiento?.FechaOperacionStr;
                Operacion = InputParameter?.Movimiento.TipoOperacionMovimiento;
                SaldoParticipacionesMovimiento = new AmountViewModel(Convert.ToDouble(InputParameter?.Movimiento?.SaldoParticipacionesMovimiento), "€");
                ValorLiquidativoMovimiento = new AmountViewModel(Convert.ToDouble(InputParameter?.Movimiento?.ValorLiquidativoMovimiento), "€");
                Cuenta = InputParameter?.Movimiento?.CuentaAsociada;
                Titular = InputParameter?.Movimiento?.NombreTitular;
                PlanEmpleo = InputParameter?.Movimiento?.NombrePlan;
                SaldoParticipacionesPlan = new AmountViewModel(Convert.ToDouble(InputParameter?.Movimiento?.SaldoParticipacionesPlan), "€");
                SaldoParticipacionesAnteriorPlan = new AmountViewModel(Convert.ToDouble(InputParameter?.Movimiento?.ParticipacionesPlan31Diciembre2006), "€"); 
                // The localized "ValorLiquidativoAFecha" text is used as a format with
                // FechaCreacion as its first argument, so FechaCreacion must be set before this
                // line. If FechaCreacion is null, that placeholder renders as empty text.
                ValorLiquidativoStr = string.Format(GetLocalizedText("ValorLiquidativoAFecha"), FechaCreacion);
                Saldo = new AmountViewModel(Convert.ToDouble(InputParameter?.Movimiento?.SaldoPlan), "€");
                ValorLiquidativoPlan = new AmountViewModel(Convert.ToDouble(InputParameter?.Movimiento?.ValorLiquidativoPlan), "€");
                // SaldoStr follows the same pattern with the localized "Saldo" format and embeds
                // the same formatted date.
                SaldoStr = string.Format(GetLocalizedText("Saldo"), FechaCreacion);


            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Propiedades

        public AmountViewModel? ImporteMovimiento
        {
            get => _ImporteMovimiento;
            set => SetProperty(ref _ImporteMovimiento, value);
        }
        public string? FechaCreacion
        {
            get => _FechaCreacion;
            set => SetProperty(ref _FechaCreacion, value);
        }
        public string? FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }
        public string? Operacion
        {
            get => _Operacion;
            set => SetProperty(ref _Operacion, value);
        }
        public AmountViewModel? SaldoParticipacionesMovimiento
        {
            get => _SaldoParticipacionesMovimiento;
            set => SetProperty(ref _SaldoParticipacionesMovimiento, value);
        }
        public AmountViewModel? ValorLiquidativoMovimiento
        {
            get => _ValorLiquidativoMovimiento;
            set => SetProperty(ref _ValorLiquidativoMovimiento, value);
        }
        public string? Cuenta
        {
            get => _Cuenta;
            set => SetProperty(ref _Cuenta, value);
        }
        public string? Titular
        {
            get => _Titular;
            set => SetProperty(ref _Titular, value);
        }
        public string? PlanEmpleo
        {
            get => _PlanEmpleo;
            set => SetProperty(ref _PlanEmpleo, value);
        }
        public AmountViewModel? SaldoParticipacionesPlan
        {
            get => _SaldoParticipacionesPlan;
            set => SetProperty(ref _SaldoParticipacionesPlan, value);
        }
        public AmountViewModel? SaldoParticipacionesAnteriorPlan
        {
            get => _SaldoParticipacionesAnteriorPlan;
            set => SetProperty(ref _SaldoParticipacionesAnteriorPlan, value);
        }
        public AmountViewModel? ValorLiquidativoPlan
        {
            get => _ValorLiquidativoPlan;
            set => SetProperty(ref _ValorLiquidativoPlan, value);
        }

        public AmountViewModel? Saldo
        {
            get => _Saldo;
            set => SetProperty(ref _Saldo, value);
        }
        public string? SaldoStr
        {
            get => _SaldoStr;
            set => SetProperty(ref _SaldoStr, value);
        }

        /// <summary>
        /// ValorLiquidativoStr is stored in _ValorLiquidativoAFecha, so the field and the property
        /// have different names.
        /// </summary>
        public string? ValorLiquidativoStr
        {
            get => _ValorLiquidativoAFecha;
            set => SetProperty(ref _ValorLiquidativoAFecha, value);
        }
        #endregion
        /// <summary>
        /// Closes this view model with a new token that never signals cancellation.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this, new CancellationToken());
        }
    }
}
