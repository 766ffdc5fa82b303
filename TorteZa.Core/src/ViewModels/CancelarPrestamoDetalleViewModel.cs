/*
 * Shows the early repayment detail of a loan taken from the DetalleCancelacion item in the screen
 * argument, works out the combined fee and the total charged, and then hands that same item on to
 * the signing screen. Initialize copies each field into a bindable property, computes the derived
 * amounts, sets the visibility flags for the fee breakdown, and only then sends the analytics
 * state through ResumenFlat. One command hides the fee info panel, and another navigates to
 * CancelarPrestamoFirmaViewModel with the detail and the Flat analytics data. Every property is
 * filled only by Initialize, so before it runs they all hold their defaults.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Threading.Tasks;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Helpers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Amortizacion;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// DetalleCancelacion is read without a null check, but every read is inside the try in
    /// Initialize, so a missing item ends in the error handler rather than an unhandled crash.
    /// </summary>
    public class CancelarPrestamoDetalleViewModelArgs : BaseViewModelArgs
    {
        public CancelarPrestamoItemViewModel DetalleCancelacion { get; set; }
    }
    /// <summary>
    /// Cancellation detail screen: shows the balance, fees and breakdown of the early repayment fee
    /// before going on to signing.
    /// </summary>
    public class CancelarPrestamoDetalleViewModel : BaseReturnableWizardViewModel<CancelarPrestamoDetalleViewModelArgs>
    {
        private string _avisoLegal;
        private string nombreCuenta;
        private string cuenta;
        private string prestamo;
        private string nombrePrestamo;
        private string importe;
        private AmountViewModel importeCancelacion;
        private AmountViewModel saldoActual;
        private AmountViewModel comisionCancelacion;
        private AmountViewModel _InteresesCorridos;
        private Guid idOperacion;
        private string fechaFormalizacion;
        private string fechaCancelacion;
        private AmountViewModel _baseCalculo;
        private string _comisionCancelacionAnticipada;
        private AmountViewModel _importeResultante;
        private bool _perdidaFinancieraVisible;
        private AmountViewModel _perdidaFinanciera;
        private string _irs;
        private string _diferencial;
        private AmountViewModel _valorMercado;
        private bool _infoComisionVisible;
        /// <summary>
        /// Backing field for CerrarInfoComisionCommand; it is created on the first get and reused
        /// after that.
        /// </summary>
        private IMvxAsyncCommand _cerranInfoComisionCommand;

        /// <summary>
        /// These two overrides change settings that the wizard base class reads; this class reads
        /// neither of them.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public CancelarPrestamoDetalleViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            // The base initialization is awaited outside the try, so an exception from it skips
            // HandleTalvotixError and the IsBusy reset below.
            await base.Initialize();
            try
            {
                // The finally block clears IsBusy again, so the flag cannot stay set after a
                // failure.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                NombreCuenta = InputParameter.DetalleCancelacion.NombreCuenta;
                Cuenta = InputParameter.DetalleCancelacion.Cuenta;
                Prestamo = InputParameter.DetalleCancelacion.PrestamoOfuscado;
                NombrePrestamo = InputParameter.DetalleCancelacion.NombrePrestamo;
                // The shown fee adds the early cancellation fee and the interest rate risk fee,
                // always labelled in euros whatever the loan currency.
                ComisionCancelacion = new AmountViewModel(InputParameter.DetalleCancelacion.ComisionCancelacion.AmountValue + InputParameter.DetalleCancelacion.ComisionRiesgoTipoInteres.AmountValue, "€");
                InteresesCorridos = InputParameter.DetalleCancelacion.InteresesCorridos;
                IdOperacion = InputParameter.DetalleCancelacion.IdOperacion;
                FechaFormalizacion = InputParameter.DetalleCancelacion.FechaFormalizacion;
                FechaCancelacion = InputParameter.DetalleCancelacion.FechaCancelacion;
                // Importe is the localized template with the amount object passed as its argument,
                // so the text depends on how that object formats itself.
                Importe = string.Format(GetLocalizedText("Importe"), InputParameter.DetalleCancelacion.Importe);
                // ImporteCancelacion and SaldoActual both receive the outstanding amount Importe,
                // unchanged.
                ImporteCancelacion = InputParameter.DetalleCancelacion.Importe;
                SaldoActual = InputParameter.DetalleCancelacion.Importe;
                // Total charged = fees + accrued interest + outstanding amount, e.g. 30 + 12.50 +
                // 1000 = 1042.50 €. It reads ComisionCancelacion and InteresesCorridos, so both
                // must be assigned first.
                TotalCargo = new AmountViewModel(this.ComisionCancelacion.AmountValue + this.InteresesCorridos.AmountValue + this.InputParameter.DetalleCancelacion.Importe.AmountValue, "€");
                // The legal notice is empty rather than null when not needed, so the view can bind
                // it without a null check.
                AvisoLegal = InputParameter.DetalleCancelacion.MostrarAviso ? GetLocalizedText("RealDecretoLey2023") : string.Empty;

                #region Detalle desglose comisión
                // The fee breakdown values are copied from the detail item; nothing in this class
                // recomputes them.
                this.BaseCalculo = InputParameter.DetalleCancelacion.BaseCalculo;
                // These percentages are shown as text with three decimals instead of as amounts.
                this.ComisionCancelacionAnticipada = InputParameter.DetalleCancelacion.ComisionCancelacionAnticipada.AmountToString3Decimals();
                this.ImporteResultante = InputParameter.DetalleCancelacion.ImporteResultante;
                // The financial loss line and its info panel appear only when the loss is nonzero;
                // negative values also show.
                this.PerdidaFinancieraVisible = InputParameter.DetalleCancelacion.PerdidaFinanciera.AmountValue != 0;
                this.PerdidaFinanciera = InputParameter.DetalleCancelacion.PerdidaFinanciera;
                // IRS is already a string and is shown as received, unlike Diferencial, which is
                // formatted to three decimals.
                this.IRS = InputParameter.DetalleCancelacion.IRS;
                this.Diferencial = InputParameter.DetalleCancelacion.Diferencial.AmountToString3Decimals();
                this.ValorMercado = InputParameter.DetalleCancelacion.ValorMercado;
                // This flag starts with the same condition as PerdidaFinancieraVisible but is kept
                // separate, so closing the panel does not hide the loss line.
                this.InfoComisionVisible = InputParameter.DetalleCancelacion.PerdidaFinanciera.AmountValue != 0;
                // The variable-period notice is set only while that date lies in the future;
                // otherwise InfoPeriodoVariable stays null.
                if(InputParameter.DetalleCancelacion.FechaPrestamoPeriodoVariable != null && InputParameter.DetalleCancelacion.FechaPrestamoPeriodoVariable > DateTime.Now)
                    this.InfoPeriodoVariable = string.Format(GetLocalizedText("InfoPeriodoVariable"), InputParameter.DetalleCancelacion.FechaPrestamoPeriodoVariable?.ToString("dd/MM/yyyy"), InputParameter.DetalleCancelacion.ComisionCancelacionAnticipadaVariable);
                #endregion


                // Tracked last, so the state is sent only after every field loaded without
                // throwing.
                ResumenFlat();
            }
            catch (Exception ex)
            {
                // Fields assigned before the exception keep their values, so the screen can hold a
                // partly filled state, and the tracking call is skipped.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string AvisoLegal
        {
            get => _avisoLegal;
            set => SetProperty(ref _avisoLegal, value);
        }
        public string NombreCuenta
        {
            get => nombreCuenta;
            set => SetProperty(ref nombreCuenta, value);
        }
        public string Cuenta
        {
            get => cuenta;
            set => SetProperty(ref cuenta, value);
        }
        public string Prestamo { get => prestamo; set => SetProperty(ref prestamo, value); }
        public string NombrePrestamo
        {
            get => nombrePrestamo;
            set => SetProperty(ref nombrePrestamo, value);
        }
        public string Importe { get => importe; set => SetProperty(ref importe, value); }
        public AmountViewModel ImporteCancelacion { get => importeCancelacion; set => SetProperty(ref importeCancelacion, value); }
        public AmountViewModel SaldoActual { get => saldoActual; set => SetProperty(ref saldoActual, value); }
        public AmountViewModel ComisionCancelacion { get => comisionCancelacion; set => SetProperty(ref comisionCancelacion, value); }
        public AmountViewModel InteresesCorridos { get => _InteresesCorridos; set => SetProperty(ref _InteresesCorridos, value); }
        public Guid IdOperacion { get => idOperacion; set => SetProperty(ref idOperacion, value); }
        public string FechaFormalizacion
        {
            get => fechaFormalizacion;
            set => SetProperty(ref fechaFormalizacion, value);
        }

        public string FechaCancelacion
        {
            get => fechaCancelacion;
            set => SetProperty(ref fechaCancelacion, value);
        }

        #region INFO ComisionCancelacionAnticipada
        public AmountViewModel BaseCalculo
        {
            get => _baseCalculo;
            set => SetProperty(ref _baseCalculo, value);
        }

        public string ComisionCancelacionAnticipada
        {
            get => _comisionCancelacionAnticipada;
            set => SetProperty(ref _comisionCancelacionAnticipada, value);
        }

        public AmountViewModel ImporteResultante
        {
            get => _importeResultante;
            set => SetProperty(ref _importeResultante, value);
        }

        public bool PerdidaFinancieraVisible
        {
            get => _perdidaFinancieraVisible;
            set => SetProperty(ref _perdidaFinancieraVisible, value);
        }

        public AmountViewModel PerdidaFinanciera
        {
            get => _perdidaFinanciera;
            set => SetProperty(ref _perdidaFinanciera, value);
        }

        public string IRS
        {
            get => _irs;
            set => SetProperty(ref _irs, value);
        }

        public string Diferencial
        {
            get => _diferencial;
            set => SetProperty(ref _diferencial, value);
        }

        public AmountViewModel ValorMercado
        {
            get => _valorMercado;
            set => SetProperty(ref _valorMercado, value);
        }

        public bool InfoComisionVisible
        {
            get => _infoComisionVisible;
            set => SetProperty(ref _infoComisionVisible, value);
        }

        /// <summary>
        /// Closes the fee breakdown panel. It is always enabled, and nothing in this class shows
        /// the panel again after Initialize.
        /// </summary>
        public IMvxAsyncCommand CerrarInfoComisionCommand
        {
            get
            {
                // The command is built once and reused, so bindings always see the same instance.
                _cerranInfoComisionCommand = _cerranInfoComisionCommand ?? new MvxAsyncCommand(
                async () => await ExecuteCerrarInfoComisionCommand(),
                    () => CanExecuteCerrarInfoComisionCommand());
                return _cerranInfoComisionCommand;
            }
        }

        /// <summary>
        /// The try block sends any exception from the property change notification to the error
        /// handler with its second argument false.
        /// </summary>
        private async Task ExecuteCerrarInfoComisionCommand()
        {
            try
            {
                // Hides only the info panel; PerdidaFinancieraVisible is left as it was.
                this.InfoComisionVisible = false;
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteCerrarInfoComisionCommand()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// The text shows the variable-period date as dd/MM/yyyy. The variable fee is inserted as
        /// whatever string the object's own formatting returns.
        /// </summary>
        private string _infoPeriodoVariable;
        public string InfoPeriodoVariable
        {
            get => _infoPeriodoVariable;
            set => SetProperty(ref _infoPeriodoVariable, value);
        }

        /// <summary>
        /// TotalCargo stays null until Initialize reaches its calculation, and it also stays null
        /// if an earlier step throws.
        /// </summary>
        private AmountViewModel totalCargo;
        public AmountViewModel TotalCargo { get => totalCargo; set => SetProperty(ref totalCargo, value); }

        private IMvxAsyncCommand _cancelarPrestamoCommand;
        /// <summary>
        /// Moves on to the signing step. The command is created once, on its first get.
        /// </summary>
        public IMvxAsyncCommand CancelarPrestamoCommand
        {
            get
            {
                _cancelarPrestamoCommand = _cancelarPrestamoCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteCancelarPrestamoCommand(),
                    () => CanExecuteCancelarPrestamoCommand()
                    );
                return _cancelarPrestamoCommand;
            }
        }

        /// <summary>
        /// A navigation failure is sent to the error handler with false, and this screen stays open
        /// with its data unchanged.
        /// </summary>
        private async Task ExecuteCancelarPrestamoCommand()
        {
            try
            {
                // Signing receives the same detail and analytics data this screen was opened with.
                var args = new CancelarPrestamoFirmaViewModelArgs() {
                    DetalleCancelacion = InputParameter.DetalleCancelacion,
                    Flat = InputParameter.Flat
                };
                // The navigation is awaited inside the try, so exceptions raised while opening the
                // signing screen are caught here.
                await _navigationService.Navigate<CancelarPrestamoFirmaViewModel, CancelarPrestamoFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// It always returns true, so the button stays enabled even while IsBusy is set or after
        /// Initialize has failed.
        /// </summary>
        private bool CanExecuteCancelarPrestamoCommand()
        {
            return true;
        }

        /// <summary>
        /// Sends the analytics state for step 4, the summary step of the cancellation flow. Flat
        /// may be null, in which case its fields are passed as null.
        /// </summary>
        public void ResumenFlat()
        {
            // Each call builds a new data layer, so calling it again sends a second, separate
            // state.
            DataLayerBuilder dl = new DataLayerBuilder();

            // The path has three named levels followed by three empty ones. Step 4 is set both as
            // the process step and as the event number, which also carries the transaction id.
            dl.WithSubsections("financiacion", "cancelacion", "4 resumen", "", "", "")
                .WithProductType("prestamos")
                  .WithProductArea("particulares")
                  .WithProductName(InputParameter?.Flat?.ProductName)
                  .WithProductCode(InputParameter?.Flat?.ProductCode)
                  .WithTransactionID(InputParameter?.Flat?.TransactionId)
                  .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                    .WithProcessStep("4")
                  .WithProcessType("operativa cliente")
                    .WithProcessName("cancelacion prestamo")
                  .WithProcessStatus("en curso")
                  .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithEvent(4, InputParameter?.Flat?.TransactionId);

            // The state is sent synchronously at the end of Initialize and is not awaited.
            TrackState(dl.Build());
        }
    }
}
