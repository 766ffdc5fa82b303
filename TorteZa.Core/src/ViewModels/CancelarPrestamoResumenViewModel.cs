/*
 * Builds the read-only summary screen of a total loan cancellation. Initialize first queries the
 * amortization manager for the operation detail and maps its signed signers into numbered items.
 * It then fills the amount, date and financial-loss properties from the navigation arguments and
 * derives the commission and total charge. Bound properties raise change notifications through
 * SetProperty. Two commands close the commission info panel and return to the home summary, and an
 * analytics state is tracked once everything is filled in.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.Prestamos.Parcial;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Initialize reads DetalleCancelacion directly, so it must be set before navigating here. If
    /// it is null, the failure lands in Initialize's catch block.
    /// </summary>
    public class CancelarPrestamoResumenViewModelArgs : BaseViewModelArgs
    {
        public CancelarPrestamoItemViewModel DetalleCancelacion { get; set; }
    }

    public class CancelarPrestamoResumenViewModel : BaseReturnableWizardViewModel<CancelarPrestamoResumenViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public CancelarPrestamoResumenViewModel() { }

        /// <summary>
        /// Operation status, creator, holder and signatures come from the server detail query. The
        /// amounts come from the navigation argument, so these two sources can describe different
        /// moments. Any failure is handled with HandleTalvotixError(ex, true).
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // --------- consulta detalle cancelacion de prestamo -------- //
                var _amortizacionPrestamosManager = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>();
                // The operation id from the navigation arguments selects the detail record.
                var detalleConsultaResponse = await _amortizacionPrestamosManager.ConsultaDetalleAmortizacionTotalV2(InputParameter.DetalleCancelacion.IdOperacion);

                Estado = detalleConsultaResponse.DatosDetalle.Situacion.ToString();
                Creador = detalleConsultaResponse.DatosDetalle.Creador;
                Titular = detalleConsultaResponse.DatosDetalle.Titular;
                // A missing operation number is shown as "-".
                NumOperacion = detalleConsultaResponse.DatosDetalle.NumeroOperacion ?? "-";
                // Only signers with Firmado set end up in Firmas; see MappingFirmasCompletadas.
                Firmas = MappingFirmasCompletadas(detalleConsultaResponse.DatosDetalle.Firma.DatosFirmantes);

                NumPrestamo = InputParameter.DetalleCancelacion.PrestamoOfuscado;

                // SaldoActual and Importe are both bound to DetalleCancelacion.Importe.
                SaldoActual = InputParameter.DetalleCancelacion.Importe;
                // Uses the device clock when the summary is built, not a server timestamp. Any '.'
                // characters in the formatted text are removed.
                Fecha = DateTime.Now.ToString("dd/MM/yyyy HH:mm").Replace(".","");
                FechaFormalizacion = InputParameter.DetalleCancelacion.FechaFormalizacion;
                Importe = InputParameter.DetalleCancelacion.Importe;
                FechaCancelacion = InputParameter.DetalleCancelacion.FechaCancelacion;

                // The two commissions are summed into one amount in euros; for example, 150.00 +
                // 25.50 gives 175.50 €.
                Comision = new AmountViewModel(InputParameter.DetalleCancelacion.ComisionCancelacion.AmountValue + InputParameter.DetalleCancelacion.ComisionRiesgoTipoInteres.AmountValue, "€");
                Intereses = InputParameter.DetalleCancelacion.InteresesCorridos;
                // TotalCargo adds Comision, Intereses and Importe. For example, 175.50 + 12.30 +
                // 10000.00 gives 10187.80 €. The currency is fixed to "€" here rather than taken
                // from the inputs.
                TotalCargo = new AmountViewModel(Comision.AmountValue + Intereses.AmountValue + Importe.AmountValue, "€");
                CuentaCargo = InputParameter.DetalleCancelacion.Cuenta;

                // Informacion Pérdida Financera
                BaseCalculo = InputParameter.DetalleCancelacion.BaseCalculo;
                // Stored as a string formatted to three decimals, while the neighbouring values
                // stay AmountViewModel.
                ComisionCancelacionAnticipada = InputParameter.DetalleCancelacion.ComisionCancelacionAnticipada.AmountToString3Decimals();
                ImporteResultante = InputParameter.DetalleCancelacion.ImporteResultante;

                // Any nonzero financial loss, negative values included, shows the loss section.
                PerdidaFinancieraVisible = InputParameter.DetalleCancelacion.PerdidaFinanciera.AmountValue != 0;
                PerdidaFinanciera = InputParameter.DetalleCancelacion.PerdidaFinanciera;
                IRS = InputParameter.DetalleCancelacion.IRS;
                Diferencial = InputParameter.DetalleCancelacion.Diferencial.AmountToString3Decimals();
                ValorMercado = InputParameter.DetalleCancelacion.ValorMercado;

                // Starts from the same nonzero test as PerdidaFinancieraVisible, but
                // CerrarInfoComisionCommand can clear it on its own.
                InfoComisionVisible = InputParameter.DetalleCancelacion.PerdidaFinanciera.AmountValue != 0;

                // The text is set only when the variable-period date is later than now. If the
                // date is tomorrow, the message shows that date as dd/MM/yyyy plus the variable
                // commission. Otherwise InfoPeriodoVariable keeps its previous value.
                if (InputParameter.DetalleCancelacion.FechaPrestamoPeriodoVariable != null && InputParameter.DetalleCancelacion.FechaPrestamoPeriodoVariable > DateTime.Now)
                {
                    InfoPeriodoVariable = string.Format(GetLocalizedText("InfoPeriodoVariable"), InputParameter.DetalleCancelacion.FechaPrestamoPeriodoVariable.Value.ToString("dd/MM/yyyy"), InputParameter.DetalleCancelacion.ComisionCancelacionAnticipadaVariable);
                }

                // Tracking happens last, so an exception while filling any field above skips it.
                ResumenFlat();
            }

            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
                return;
            }

            finally
            {

                IsBusy = false;
            }
        }

        /// <summary>
        /// Unsigned entries are skipped, and pos counts only signed ones. For example, [signed,
        /// unsigned, signed] produces titles numbered 1 and 2. A missing FechaFirma is shown as
        /// "-". A null sequence throws when enumerated, and the exception reaches Initialize's
        /// catch.
        /// </summary>
        private List<FirmaCompletadaPrestamoItemViewModel> MappingFirmasCompletadas(IEnumerable<Firmante> firmas)
        {
            var firmantes = new List<FirmaCompletadaPrestamoItemViewModel>();
            int pos = 1;

            foreach (var firma in firmas)
            {
                if (firma.Firmado)
                {
                    var firmanteResumen = new FirmaCompletadaPrestamoItemViewModel
                    {         
                        Fecha = firma.FechaFirma?.ToString("dd/MM/yyyy HH:mm:ss") ?? "-",
                        Creador = firma.IdFirmante,
                        Titulo = string.Format(GetLocalizedText("Firma"), pos)
                    };
                    firmantes.Add(firmanteResumen);
                    pos++;
                }
            }

            return firmantes;
        }

        private string _Estado;
        public string Estado
        {
            get => _Estado;
            set => SetProperty(ref _Estado, value);
        }

        private string _creador;
        public string Creador
        {
            get => _creador;
            set => SetProperty(ref _creador, value);
        }

        private string titular;
        public string Titular
        {
            get => titular;
            set => SetProperty(ref titular, value);
        }

        private string _NumOperacion;
        public string NumOperacion
        {
            get => _NumOperacion;
            set => SetProperty(ref _NumOperacion, value);
        }

        private string fecha;
        public string Fecha
        {
            get => fecha;
            set => SetProperty(ref fecha, value);
        }

        private string numPrestamo;
        public string NumPrestamo
        {
            get => numPrestamo;
            set => SetProperty(ref numPrestamo, value);
        }

        private AmountViewModel saldoActual;
        public AmountViewModel SaldoActual
        {
            get => saldoActual;
            set => SetProperty(ref saldoActual, value);
        }

        private string fechaFormalizacion;
        public string FechaFormalizacion
        {
            get => fechaFormalizacion;
            set => SetProperty(ref fechaFormalizacion, value);
        }

        private AmountViewModel importe;
        public AmountViewModel Importe
        {
            get => importe;
            set => SetProperty(ref importe, value);
        }

        private string fechaCancelacion;    
        public string FechaCancelacion
        {
            get => fechaCancelacion;
            set => SetProperty(ref fechaCancelacion, value);
        }

        private AmountViewModel comision;
        public AmountViewModel Comision
        {
            get => comision;
            set => SetProperty(ref comision, value);
        }

        private AmountViewModel totalCargo;
        public AmountViewModel TotalCargo
        {
            get => totalCargo;
            set => SetProperty(ref totalCargo, value);
        }

        private string cuentaCargo;
        public string CuentaCargo
        {
            get => cuentaCargo;
            set => SetProperty(ref cuentaCargo, value);
        }

        // Intereses: interés de los días transcurridos desde el último vencimiento
        private AmountViewModel intereses;
        public AmountViewModel Intereses
        {
            get => intereses;
            set => SetProperty(ref intereses, value);
        }

        private AmountViewModel _baseCalculo;
        public AmountViewModel BaseCalculo
        {
            get => _baseCalculo;
            set => SetProperty(ref _baseCalculo, value);
        }

        private string _comisionCancelacionAnticipada;
        public string ComisionCancelacionAnticipada
        {
            get => _comisionCancelacionAnticipada;
            set => SetProperty(ref _comisionCancelacionAnticipada, value);
        }

        private AmountViewModel _importeResultante;
        public AmountViewModel ImporteResultante
        {
            get => _importeResultante;
            set => SetProperty(ref _importeResultante, value);
        }

        private bool _perdidaFinancieraVisible;
        public bool PerdidaFinancieraVisible
        {
            get => _perdidaFinancieraVisible;
            set => SetProperty(ref _perdidaFinancieraVisible, value);
        }

        private AmountViewModel _perdidaFinanciera;
        public AmountViewModel PerdidaFinanciera
        {
            get => _perdidaFinanciera;
            set => SetProperty(ref _perdidaFinanciera, value);
        }

        private string _irs;
        public string IRS
        {
            get => _irs;
            set => SetProperty(ref _irs, value);
        }

        private string _diferencial;
        public string Diferencial
        {
            get => _diferencial;
            set => SetProperty(ref _diferencial, value);
        }

        private AmountViewModel _valorMercado;
        public AmountViewModel ValorMercado
        {
            get => _valorMercado;
            set => SetProperty(ref _valorMercado, value);
        }

        private bool _infoComisionVisible;
        public bool InfoComisionVisible
        {
            get => _infoComisionVisible;
            set => SetProperty(ref _infoComisionVisible, value);
        }

        private IMvxAsyncCommand _cerranInfoComisionCommand;
        public IMvxAsyncCommand CerrarInfoComisionCommand
        {
            get
            {
                _cerranInfoComisionCommand = _cerranInfoComisionCommand ?? new MvxAsyncCommand(async () => await ExecuteCerrarInfoComisionCommand(), () => CanExecuteCerrarInfoComisionCommand());

                return _cerranInfoComisionCommand;
            }
        }
        private async Task ExecuteCerrarInfoComisionCommand()
        {
            try
            {
                // Hides only the info panel; PerdidaFinancieraVisible is left unchanged.
                InfoComisionVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                return;
            }
        }

        private bool CanExecuteCerrarInfoComisionCommand()
        {
            return true;
        }

        private string _infoPeriodoVariable;
        public string InfoPeriodoVariable
        {
            get => _infoPeriodoVariable;
            set => SetProperty(ref _infoPeriodoVariable, value);
        }

        private IEnumerable<FirmaCompletadaPrestamoItemViewModel> _firmas;
        public IEnumerable<FirmaCompletadaPrestamoItemViewModel> Firmas
        {
            get => _firmas;
            set => SetProperty(ref _firmas, value);
        }

        private IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                _volverAInicioCommand = _volverAInicioCommand ?? new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand());

                return _volverAInicioCommand;
            }
        }
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Navigates to the home summary without arguments.
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                return;
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Tracks the summary state without process step, status or event. The process name here is
        /// "cancelar prestamo", while the signing screen uses "cancelacion prestamo".
        /// </summary>
        public void ResumenFlat()
        {
            var flatData = new DataLayerBuilder()
            .WithSubsections("financiacion", "cancelacion", "resumen operacion", "", "", "")
            .WithProductType("prestamos")
            .WithProductArea("particulares")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
            .WithProcessType("operativa cliente")
            .WithProcessName("cancelar prestamo")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .Build();

            TrackState(flatData);
        }
    }
}
