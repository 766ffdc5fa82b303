/*
 * Builds the summary screen shown after a partial loan repayment (amortización parcial).
 * Initialize first fetches the operation detail and its signatures from a manager taken from the
 * IoC container, using the operation id in the navigation argument. It then copies the remaining
 * figures from the argument's DetallePrestamo into bindable properties and ends by sending an
 * analytics state. IsBusyDocumento is raised for the whole load and cleared in finally, and any
 * failure goes to HandleTalvotixError. Three commands open the amortization table, return to the
 * home summary and hide the commission notice.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.Prestamos.Parcial;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AmortizacionPrestamoParcialResumenViewModel : BaseReturnableWizardViewModel<AmortizacionPrestamoParcialResumenViewModelArgs>
    {
        private IMvxAsyncCommand _pulsaAquiCommand;
        private IMvxAsyncCommand _volverAInicioCommand;
        private string numPrestamo;
        private AmountViewModel saldoActual;
        private string fecha;
        private string _Estado;
        private string _creador;
        private string titular;
        private string _NumOperacion;
        private string fechaFormalizacion;
        private string modalidad;
        private AmountViewModel cuota;
        private AmountViewModel importeAmortizado;
        private AmountViewModel saldoPosterior;
        private string nuevaFechaCancelacion;
        private AmountViewModel comision;
        private AmountViewModel totalCargo;
        private string cuentaCargo;
        private IEnumerable<FirmaCompletadaPrestamoItemViewModel> _firmas;
        private AmountViewModel _baseCalculo;
        private string _comisionCancelacionAnticipada;
        private AmountViewModel _importeResultante;
        private bool _perdidaFinancieraVisible;
        private AmountViewModel _perdidaFinanciera;
        private string _irs;
        private string _diferencial;
        private AmountViewModel _valorMercado;
        private bool _infoComisionVisible;
        private IMvxAsyncCommand _cerranInfoComisionCommand;
        private string _infoPeriodoVariable;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public AmortizacionPrestamoParcialResumenViewModel()
        {
        }

        public override async Task Initialize()
        {
            // The base initialization is awaited before any property here is read or set.
            await base.Initialize();
            try
            {
                // Set before the remote query so the view shows the loading state during the call;
                // the finally block clears it whether the load succeeds or throws.
                IsBusyDocumento = true;

                Title = GetLocalizedText("Title");
                CargandoStr = GetLocalizedText("CargandoStr");

                // If this query or any later step throws, the properties not yet assigned keep
                // their previous values, and ResumenFlat is skipped because it sits inside the
                // same try.
                var firmasCompletadas = await Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>().ConsultaDetalleAmortizacionParcialV2(InputParameter.DetallePrestamo.IdOperacion);

                EstadoOperacionAmortizacion estadoOperacion = firmasCompletadas.DatosDetalle.Situacion;
                // Shown as the enum member's name, not as localized text.
                Estado = estadoOperacion.ToString();
                Creador = firmasCompletadas.DatosDetalle.Creador;
                Titular = firmasCompletadas.DatosDetalle.Titular;
                // "-" stands in when the detail carries no operation number.
                NumOperacion = firmasCompletadas.DatosDetalle.NumeroOperacion ?? "-";
                // Only signers marked as signed become items; see MappingFirmasCompletadas for the
                // numbering.
                Firmas = MappingFirmasCompletadas(firmasCompletadas.DatosDetalle.Firma.DatosFirmantes);

                NumPrestamo = InputParameter.DetallePrestamo.PrestamoOfuscado;
                SaldoActual = InputParameter.DetallePrestamo.SaldoAnterior;
                var hoy = DateTime.Now;
                // In a custom format, "/" and ":" are replaced by the current culture's date and
                // time separators, so any dots those separators produce are stripped from the
                // text.
                Fecha = $"{hoy:dd/MM/yyyy HH:mm}".Replace(".", "");
                FechaFormalizacion = InputParameter.DetallePrestamo.FechaFormalizacion;
                // Any TipoAmortizacion other than MantenerCuotaReducirPlazo shows the
                // "MantenerDuracion" text.
                Modalidad = InputParameter.DetallePrestamo.TipoAmortizacion == TipoAmortizacion.MantenerCuotaReducirPlazo ? GetLocalizedText("MantenerCuota") : GetLocalizedText("MantenerDuracion");
                Cuota = InputParameter.DetallePrestamo.Cuota;
                ImporteAmortizado = InputParameter.DetallePrestamo.ImporteAmortizado;
                SaldoPosterior = InputParameter.DetallePrestamo.SaldoPosterior;
                NuevaFechaCancelacion = InputParameter.DetallePrestamo.FechaCancelacion;
                Comision = InputParameter.DetallePrestamo.Comision;
                TotalCargo = InputParameter.DetallePrestamo.TotalCargo;
                CuentaCargo = InputParameter.DetallePrestamo.Cuenta;
                BaseCalculo = InputParameter.DetallePrestamo.BaseCalculo;
                // These two values are turned into text with three decimals here, while the other
                // amounts stay AmountViewModel objects for the view to format.
                ComisionCancelacionAnticipada = StringExtensions.AmountToString3Decimals(InputParameter.DetallePrestamo.ComisionCancelacionAnticipada);
                ImporteResultante = InputParameter.DetallePrestamo.ImporteResultante;
                // The loss row appears only for a non-zero amount; for example, 0 hides it and
                // -12.5 shows it. A null PerdidaFinanciera throws here, and the catch below
                // handles it.
                PerdidaFinancieraVisible = InputParameter.DetallePrestamo.PerdidaFinanciera.AmountValue != 0;
                PerdidaFinanciera = InputParameter.DetallePrestamo.PerdidaFinanciera;
                IRS = InputParameter.DetallePrestamo.IRS;
                Diferencial = StringExtensions.AmountToString3Decimals(InputParameter.DetallePrestamo.Diferencial);
                ValorMercado = InputParameter.DetallePrestamo.ValorMercado;



                // The commission notice uses the same non-zero test, so it appears together with
                // the loss row, and CerrarInfoComisionCommand can hide it on its own.
                InfoComisionVisible = InputParameter.DetallePrestamo.PerdidaFinanciera.AmountValue != 0;

                // The notice text is built only when the date exists and lies after the current
                // local time. A null or past date leaves InfoPeriodoVariable unset, so it stays
                // null on the first load.
                if (InputParameter.DetallePrestamo.FechaPrestamoPeriodoVariable.HasValue)
                {
                    if (InputParameter.DetallePrestamo.FechaPrestamoPeriodoVariable > DateTime.Now)
                    {
                        // The localized template gets the date as {0} and the variable commission
                        // as {1}.
                        InfoPeriodoVariable = string.Format(GetLocalizedText("InfoPeriodoVariable"),
                            InputParameter.DetallePrestamo.FechaPrestamoPeriodoVariable.Value.ToString("dd/MM/yyyy"),
                            InputParameter.DetallePrestamo.ComisionAmortizacionAnticipadaVariable);
                    }
                }

                // Analytics is sent last, so a state is tracked only when every step above
                // succeeded.
                ResumenFlat();
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        /// <summary>
        /// Numbers the items by counting only signed entries, so the titles stay consecutive even
        /// when unsigned signers come between them. For example, the sequence signed, unsigned,
        /// signed gives "Firma" formatted with 1 and then with 2. A missing FechaFirma shows as
        /// "-", and an empty input returns an empty list.
        /// </summary>
        private List<FirmaCompletadaPrestamoItemViewModel> MappingFirmasCompletadas(IEnumerable<Firmante> firmas)
        {
            var firmasCompletadas = new List<FirmaCompletadaPrestamoItemViewModel>();
            var cont = 1;
            foreach (var firma in firmas)
            {
                if (firma.Firmado)
                {
                    var firmaCompletada = new FirmaCompletadaPrestamoItemViewModel
                    {
                        Fecha = firma.FechaFirma?.ToString("dd/MM/yyyy HH:mm:ss") ?? "-",
                        Creador = firma.IdFirmante,
                        Titulo = string.Format(GetLocalizedText("Firma"), cont)
                    };
                    firmasCompletadas.Add(firmaCompletada);
                    cont++;
                }
            }

            return firmasCompletadas;
        }

        /// <summary>
        /// The command is created on first access and cached in the field; it is always enabled.
        /// </summary>
        public IMvxAsyncCommand PulsaAquiCommand => _pulsaAquiCommand ?? (_pulsaAquiCommand = new MvxAsyncCommand(
            async () => await ExecutePulsaAquiCommand(),
            () => CanExecutePulsaAquiCommand()));
        private async Task ExecutePulsaAquiCommand()
        {
            try
            {
                // Only the amortization table is passed on to the detail screen.
                var args = new AmortizacionPrestamoParcialDetalleInfoViewModelArgs
                {
                    CuadroAmortizacion = InputParameter.DetallePrestamo.CuadroAmortizacion
                };
                await _navigationService.Navigate<AmortizacionPrestamoParcialDetalleInfoViewModel, AmortizacionPrestamoParcialDetalleInfoViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                // Command failures pass false to the error handler, while Initialize uses the
                // handler's default.
                await this.HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecutePulsaAquiCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(
            async () => await ExecuteVolverAInicioCommand(),
            () => CanExecuteVolverAInicioCommand()));
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Each property setter goes through SetProperty, which stores the value and raises change
        /// notification only when the value differs.
        /// </summary>
        public string NumPrestamo
        {
            get { return numPrestamo; }
            set { SetProperty(ref numPrestamo, value); }
        }
        public AmountViewModel SaldoActual
        {
            get { return saldoActual; }
            set { SetProperty(ref saldoActual, value); }
        }
        public string Fecha
        {
            get { return fecha; }
            set { SetProperty(ref fecha, value); }
        }
        public string Estado
        {
            get { return _Estado; }
            set { SetProperty(ref _Estado, value); }
        }
        public string Creador
        {
            get { return _creador; }
            set { SetProperty(ref _creador, value); }
        }
        public string Titular
        {
            get { return titular; }
            set { SetProperty(ref titular, value); }
        }
        public string NumOperacion
        {
            get { return _NumOperacion; }
            set { SetProperty(ref _NumOperacion, value); }
        }
        public string FechaFormalizacion
        {
            get { return fechaFormalizacion; }
            set { SetProperty(ref fechaFormalizacion, value); }
        }
        public string Modalidad
        {
            get { return modalidad; }
            set { SetProperty(ref modalidad, value); }
        }
        public AmountViewModel Cuota
        {
            get { return cuota; }
            set { SetProperty(ref cuota, value); }
        }
        public AmountViewModel ImporteAmortizado
        {
            get { return importeAmortizado; }
            set { SetProperty(ref importeAmortizado, value); }
        }
        public AmountViewModel SaldoPosterior
        {
            get { return saldoPosterior; }
            set { SetProperty(ref saldoPosterior, value); }
        }
        public string NuevaFechaCancelacion
        {
            get { return nuevaFechaCancelacion; }
            set { SetProperty(ref nuevaFechaCancelacion, value); }
        }
        public AmountViewModel Comision
        {
            get { return comision; }
            set { SetProperty(ref comision, value); }
        }

        public AmountViewModel BaseCalculo
        {
            get { return _baseCalculo; }
            set { SetProperty(ref _baseCalculo, value); }
        }
        public string ComisionCancelacionAnticipada
        {
            get { return _comisionCancelacionAnticipada; }
            set { SetProperty(ref _comisionCancelacionAnticipada, value); }
        }
        public AmountViewModel ImporteResultante
        {
            get { return _importeResultante; }
            set { SetProperty(ref _importeResultante, value); }
        }
        public bool PerdidaFinancieraVisible
        {
            get { return _perdidaFinancieraVisible; }
            set { SetProperty(ref _perdidaFinancieraVisible, value); }
        }
        public AmountViewModel PerdidaFinanciera
        {
            get { return _perdidaFinanciera; }
            set { SetProperty(ref _perdidaFinanciera, value); }
        }
        public string IRS
        {
            get { return _irs; }
            set { SetProperty(ref _irs, value); }
        }
        public string Diferencial
        {
            get { return _diferencial; }
            set { SetProperty(ref _diferencial, value); }
        }
        public AmountViewModel ValorMercado
        {
            get { return _valorMercado; }
            set { SetProperty(ref _valorMercado, value); }
        }

        public bool InfoComisionVisible
        {
            get { return _infoComisionVisible; }
            set { SetProperty(ref _infoComisionVisible, value); }
        }

        public IMvxAsyncCommand CerrarInfoComisionCommand => _cerranInfoComisionCommand ?? (_cerranInfoComisionCommand = new MvxAsyncCommand(
        async () => await ExecuteCerrarInfoComisionCommand(),
        () => CanExecuteCerrarInfoComisionCommand()));
        private async Task ExecuteCerrarInfoComisionCommand()
        {
            try
            {
                // Hides only the commission notice; PerdidaFinancieraVisible keeps its value, so
                // the loss row stays visible.
                InfoComisionVisible = false;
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
        /// <summary>
        /// Stays null unless a future variable-period date was present during Initialize.
        /// </summary>
        public string InfoPeriodoVariable
        {
            get { return _infoPeriodoVariable; }
            set { SetProperty(ref _infoPeriodoVariable, value); }
        }

        public AmountViewModel TotalCargo
        {
            get { return totalCargo; }
            set { SetProperty(ref totalCargo, value); }
        }
        public string CuentaCargo
        {
            get { return cuentaCargo; }
            set { SetProperty(ref cuentaCargo, value); }
        }

        public IEnumerable<FirmaCompletadaPrestamoItemViewModel> Firmas
        {
            get { return _firmas; }
            set { SetProperty(ref _firmas, value); }
        }

        /// <summary>
        /// Sends a tracked state with fixed section and process labels, filling the last three of
        /// the six subsections with empty strings. Product and transaction fields come from
        /// InputParameter.Flat through null-conditional access, so a missing Flat sends nulls
        /// instead of throwing.
        /// </summary>
        public void ResumenFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections(
                    "financiacion",
                    "amortizacion parcial",
                    "resumen operacion",
                    "",
                    "",
                    ""
                    )
                .WithProductType("prestamos")
                    .WithProductArea("particulares")
                     .WithProductName(InputParameter?.Flat?.ProductName)
                    .WithProductCode(InputParameter?.Flat?.ProductCode)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                    .WithProcessType("operativa cliente")
                    .WithProcessName("amortizacion parcial")
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .Build());
        }
    }
}
