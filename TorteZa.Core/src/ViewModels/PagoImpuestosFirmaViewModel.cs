/*
 * Runs the signing step of a tax payment. On Initialize it builds a start request from the wizard
 * arguments and asks IImpuestosManager to open the operation. Unless the response reports an
 * error, it then creates a FirmaIdentidadViewModel wired to this class's sign and resend-SMS
 * commands. The start response is kept in a field because both finish paths read its operation id.
 * Signing runs through FirmarCommand: the data from Firma.Firmar() goes to
 * FinalizarPagoTasasTributosRecibos, an Aceptada state leads to the confirmation screen, and any
 * other state leads to the error screen. Three Registrar methods send analytics through
 * TrackState.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class PagoImpuestosFirmaViewModel : BaseReturnableWizardViewModel<PagoImpuestosFirmaViewModelArgs>
    {
        /// <summary>
        /// Set by InicializarOperacion and read by OnFinalizarFirmarOk and by the
        /// FirmaIdentidadException branch for the operation id, so neither finish path can run
        /// before a successful start.
        /// </summary>
        IniciarOperacionResponse responseIniciarFirma;
        
        protected override bool IsNonReturnableCheckpoint => true;
        #region Ciclo de vida
        public override bool UsarAspaParaCancelar => true;

        public PagoImpuestosFirmaViewModel()
        {
        }

        /// <summary>
        /// Errors from starting the operation or from the summary analytics all go to the same
        /// handler. IsBusy is cleared in the finally block in every case. When InicializarOperacion
        /// returns early because the start failed, RegistrarResumenFlat still runs after the error
        /// screen has been opened.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await InicializarOperacion();
                RegistrarResumenFlat();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region firma



        /// <summary>
        /// Stays null until InicializarOperacion gets a start response without an error, which
        /// keeps CanExecuteFirmarCommand false until then.
        /// </summary>
        FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get
            {
                return _firma;
            }

            set
            {
                SetProperty(ref _firma, value);
            }
        }

        IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // The command is created once, on first read, and then reused. Its can-execute
                // check depends on Firma, so the command stays disabled while Firma is null.
                return _firmarCommand ??
                    (_firmarCommand = new MvxAsyncCommand(
                        async () => await ExecuteFirmarCommand(),
                        () => CanExecuteFirmarCommand()));
            }
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // A null result means the child view model produced nothing to finalize, so the
                // method just ends and only IsBusy is reset.
                var parametrosValidado = await Firma.Firmar();
                if (parametrosValidado != null)
                {
                    await this.OnFinalizarFirmarOk(parametrosValidado);
                }
            }
            catch (FirmaIdentidadException fidex)
            {
                // This branch finalizes the operation using the error data carried by the
                // exception instead of a signed result. It still needs the operation id from
                // responseIniciarFirma.
                var _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = fidex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = fidex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = fidex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = fidex.OperacionFirmaFinalizar.FirmaToken
                };
                // The finalize call is wrapped in a delegate, so Firma decides when to make it.
                // This view model does not inspect the result of that call.
                await Firma.OnFinalizarFirmarError(async () => await _impuestosManager.FinalizarPagoTasasTributosRecibos(request), Title);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }

        }

        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            var _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosManager>();
            var _localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
            // The culture comes from the localization service's current culture name and is used
            // only to parse the accrual date below.
            CultureInfo cultura = new(_localizationService.GetCurrentCulture());
            var request = new IniciarPagoTasasTributosRecibosRequest
            {
                NombreCreador = App.Usuario.NombreCompleto,
                DatoEspecifico = InputParameter?.DatoEspecifico,
                Emisora = InputParameter?.Emisora + InputParameter?.Sufijo,
                IbanCuentaCargo = InputParameter?.CuentaSeleccionada.Iban,
                Identificacion = InputParameter?.IdentificacionJustificante,
                Importe = Convert.ToDecimal(InputParameter?.Importe?.AmountValue),
                Justificante = InputParameter?.IdentificacionJustificante,
                NifCif = InputParameter?.Nif,
                NumeroExpediente = InputParameter?.Expendiente,
                Referencia = InputParameter?.Referencia
            };
            // The date is parsed only when one was entered. When it is empty, the request keeps
            // its default FechaDevengo.
            if (!string.IsNullOrEmpty(InputParameter?.FechaDevengo))
            {
                DateTime fechaDevengo;
                // The expected text is a two-digit day, a two-digit month and a four-digit year
                // with no separators. If parsing fails, TryParseExact outputs DateTime.MinValue,
                // and the next line assigns that value.
                DateTime.TryParseExact(InputParameter?.FechaDevengo, "ddMMyyyy", cultura, DateTimeStyles.None, out fechaDevengo);
                request.FechaDevengo = fechaDevengo;
            }
            request.EsDomiciliado = InputParameter.DomiciliarPago;
            var response = await _impuestosManager.IniciarPagoTasasTributosRecibos(request);
            responseIniciarFirma = response;
            // On a start error the flow opens the error screen and returns before Firma is
            // created.
            if (responseIniciarFirma.Error)
            {
                await _navigationService.Navigate<PagoImpuestosErrorViewModel>();
                return;
            }

            //FILTRO PARA DETERMINAR TIPO FIRMA PARA REENVIO
            var operacionInic = new OperacionFirmaIniciar
            {
                Error = responseIniciarFirma.Error,
                Mensaje = responseIniciarFirma.Mensaje,
                UrlFirma = responseIniciarFirma.UrlFirma
            };
            Firma = FirmaIdentidadViewModel.GetInstance(
                                                operacionInic,
                                                GetLocalizedText("Continuar"),
                                                GetLocalizedText("Firma"));

            // The child view model gets this class's commands, so its sign button runs
            // ExecuteFirmarCommand here and its resend button runs ExecuteReenviarSMSCommand.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Builds the finish request from the signing result plus the stored operation id. Any
        /// exception, including one raised during navigation, is sent to the error analytics and
        /// then to the shared handler.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                var response = await _impuestosManager.FinalizarPagoTasasTributosRecibos(request);
                if (response.EstadoFirma == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.EstadoFirmaImpuestos.Aceptada)
                {
                    // Private files are deleted only on an accepted signature, and this happens
                    // before the confirmation screen opens.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                    // Flat is passed on as the same object, so it carries the ProcessQuantity that
                    // RegistrarResumenFlat wrote into it.
                    PagoImpuestosConfirmacionViewModelArgs args = new PagoImpuestosConfirmacionViewModelArgs()
                    {
                        DomiciliarPago = InputParameter.DomiciliarPago,
                        Flat = InputParameter?.Flat,
                        CamposCargadosDesdeScanner = InputParameter.CamposCargadosDesdeScanner,
                        Emisora = InputParameter?.Emisora,
                        Sufijo = InputParameter?.Sufijo,
                        IdentificacionJustificante = InputParameter?.IdentificacionJustificante,
                        Referencia = InputParameter?.Referencia,
                        Nif = InputParameter?.Nif,
                        Expendiente = InputParameter?.Expendiente,
                        FechaDevengo = InputParameter?.FechaDevengo,
                        DatoEspecifico = InputParameter?.DatoEspecifico,
                        Importe = InputParameter?.Importe,
                        CuentaSeleccionada = InputParameter?.CuentaSeleccionada,
                        FechaOperacion = InputParameter?.FechaOperacion,
                        IdOperacion = new Guid(responseIniciarFirma.IdOperacion)
                    };
                    await _navigationService.Navigate<PagoImpuestosConfirmacionViewModel, PagoImpuestosConfirmacionViewModelArgs>(args);
                    // The confirmation analytics is sent only after navigation to the confirmation
                    // screen has been awaited.
                    RegistrarConfirmacionFlat();
                    return;
                }
                //Si el estado es ko no está ok y avisamos al usuario
                await _navigationService.Navigate<PagoImpuestosErrorViewModel>();
            }
            catch (Exception ex)
            {
                RegistrarErrorFlat(ex);
                await HandleTalvotixError(ex);
            }
        }

        IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                // Like the other commands, it is created lazily and cached. Each run simply flips
                // ClaveFirmaVisible.
                return visualizarClaveFirmaCommand ??
                    (visualizarClaveFirmaCommand = new MvxCommand(() => ExecuteVisualizarClaveFirmaCommand()));
            }
        }

        IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                return visualizarClaveSMSCommand ??
                    (visualizarClaveSMSCommand = new MvxCommand(() => ExecuteVisualizarClaveSMSCommand()));
            }
        }

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // SetProperty raises change notification only when the value actually changes, and
            // toggling always changes it.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible = false;
        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { SetProperty(ref claveFirmaVisible, value); }
        }
        private bool claveSMSVisible = false;
        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value); }
        }


        private IMvxAsyncCommand reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                return reenviarSMSCommand ??
                   (reenviarSMSCommand = new MvxAsyncCommand(async () =>
                   await ExecuteReenviarSMSCommand()));
            }
        }

        /// <summary>
        /// Resending is delegated to Firma. IsBusy stays true for the whole call, including the
        /// short delay.
        /// </summary>
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(100);//forzamos la lentitud
                await Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion
        
        public override System.Collections.Generic.Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarResumenFlat()
        {
            // This writes into the Flat object held by the wizard arguments, not into a copy.
            // RegistrarConfirmacionFlat later reads the same ProcessQuantity, so this method has
            // to run first, which Initialize ensures.
            PropiedadesFlat flat = InputParameter.Flat;
            // The N2 format uses the current thread culture. For example, 1234.5 becomes
            // "1,234.50" under an English culture and "1.234,50" under a Spanish one.
            flat.ProcessQuantity = $"{InputParameter?.Importe.AmountValue:N2}";

            // Subsection four holds "codigo qr" only when the fields were loaded from the scanner.
            // The step is "2", the status is "en curso", and event 2 is tagged with the
            // transaction id.
            TrackState(new DataLayerBuilder()
                .WithSubsections(
                    "cuentas",
                    "pago impuestos",
                    "2 resumen",
                    InputParameter?.CamposCargadosDesdeScanner ?? false ? "codigo qr" : "",
                    string.Empty,
                    string.Empty)
                .WithProductType("cuentas")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode(string.Empty)
                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus("en curso")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithEvent(2, InputParameter?.Flat?.TransactionId)
                .Build());
        }
        
        private void RegistrarErrorFlat(Exception ex)
        {
            // The page content type and the fourth subsection come from the exception through
            // DataLayerBuilder. Unlike the other two events, this one has no step, status,
            // quantity or event number.
            TrackState(new DataLayerBuilder()
                .WithPageContentType($"error:{DataLayerBuilder.GetErrorType(ex)}")
                .WithSubsections(
                    "cuentas",
                    "pago impuestos",
                    "error",
                    DataLayerBuilder.GetErrorMessage(ex),
                    string.Empty,
                    string.Empty)
                .WithProductType("cuentas")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode(string.Empty)
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build());
        }

        private void RegistrarConfirmacionFlat()
        {
            // This mirrors the summary event but uses step "3", status "completado" and event 13,
            // and it reuses the amount formatted in RegistrarResumenFlat.
            TrackState(new DataLayerBuilder()
                .WithSubsections(
                    "cuentas",
                    "pago impuestos",
                    "3 operacion ok",
                    InputParameter?.CamposCargadosDesdeScanner ?? false ? "codigo qr" : "",
                    string.Empty,
                    string.Empty)
                .WithProductType("cuentas")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode(string.Empty)
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus("completado")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
        }
        
    }
}
