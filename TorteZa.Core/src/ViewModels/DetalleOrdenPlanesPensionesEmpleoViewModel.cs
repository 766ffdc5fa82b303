/*
 * Shows the detail of one pension plan order from values the caller passes, with no service call.
 * Initialize copies the order's amount, status text, operation type and destination plan, and it
 * formats the order's operation date as dd/MM/yyyy. The account, debit account and holder come
 * from separate argument fields. Failures go to HandleTalvotixError, and the busy flag is cleared
 * in finally.
 */
using System;
using System.Dynamic;
using MvvmCross.Commands;
using System.Threading;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Cuenta, CuentaCargo and Titular travel beside the order rather than inside it, so the caller
    /// must fill them for those fields to show.
    /// </summary>
    public class DetalleOrdenPlanesPensionesEmpleoViewModelArgs : BaseViewModelArgs
    {
        public OrdenPlanPensionesEmpleoItemViewModel Orden { get; set; }
        public string Cuenta { get; set; }
        public string CuentaCargo { get; set; }
        public string Titular { get; set; }
    }

    public class DetalleOrdenPlanesPensionesEmpleoViewModel : BaseWizardViewModel<DetalleOrdenPlanesPensionesEmpleoViewModelArgs>
    {
        private AmountViewModel? _Importe;
        private string? _Estado;
        private string? _FechaCreacion;
        private string? _Operacion;
        private string? _Cuenta;
        private string? _CuentaCargo;
        private string? _Titular;
        private string? _PlanEmpleo;

        public override bool OcultarToolbarInferior => true;

        public DetalleOrdenPlanesPensionesEmpleoViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            // Runs outside the try, so errors raised there bypass HandleTalvotixError.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                Importe = InputParameter?.Orden?.Importe;
                Estado = InputParameter?.Orden?.CompletadaFinalizadaStr;
                // With a null Orden the conditional chain yields null, so FechaCreacion is null
                // instead of a formatted date.
                FechaCreacion = InputParameter?.Orden?.FechaOperacion.ToString("dd/MM/yyyy");
                Operacion = InputParameter?.Orden?.TipoAportacionStr;
                // These three values come straight from the arguments and are null only when the
                // caller leaves them unset or passes no arguments.
                Cuenta = InputParameter?.Cuenta;
                CuentaCargo = InputParameter?.CuentaCargo;
                Titular = InputParameter?.Titular;
                PlanEmpleo = InputParameter?.Orden?.NombrePlanDestino;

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

        public AmountViewModel? Importe
        {
            get => _Importe;
            set => SetProperty(ref _Importe, value);
        }
        public string? Estado
        {
            get => _Estado;
            set => SetProperty(ref _Estado, value);
        }
        public string? FechaCreacion
        {
            get => _FechaCreacion;
            set => SetProperty(ref _FechaCreacion, value);
        }
        public string? Operacion
        {
            get => _Operacion;
            set => SetProperty(ref _Operacion, value);
        }
        public string? Cuenta
        {
            get => _Cuenta;
            set => SetProperty(ref _Cuenta, value);
        }
        public string? CuentaCargo
        {
            get => _CuentaCargo;
            set => SetProperty(ref _CuentaCargo, value);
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
        #endregion

        /// <summary>
        /// Closes this view model with a fresh token that never signals cancellation.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this, new CancellationToken());
        }
    }
}
