/*
 * Signature step of an account certificate request wizard. Initialize calls InicializarOperacion,
 * which asks the certificate manager to start signing for the operation id. It then either opens
 * the error screen or builds a FirmaIdentidadViewModel and wires this screen's sign and resend-SMS
 * commands into it. Signing runs Firma.Firmar and finalizes through the same manager; an Ok status
 * forwards the carried input plus the new certificate id to the confirmation screen, and other
 * outcomes lead to the error screen or the shared error handler. Outcomes and confirmed exits
 * record analytics states that share the same product and process fields.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using MvvmCross.Commands;
using MvvmCross;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using System.Threading.Tasks;
using TorteZa.Core.Services;
using TorteZa.Core.Presenters;
using Microsoft.Extensions.Logging;
using TorteZa.Core;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Data carried from the previous wizard step. OnFinalizarFirmarOk copies every property
    /// declared here, plus Flat, into the confirmation screen's arguments, so a property added here
    /// must also be mapped there to reach that screen.
    /// </summary>
    public class NuevoCertificadoCuentaFirmaViewModelArgs : BaseViewModelArgs
    {
        public string NumCuentaSeleccionada { get; set; }
        public string NumCuentaCargoSeleccionada { get; set; }
        public string TipoCertificadoSeleccionadoDescripcion { get; set; }
        public bool EsCertificadoSaldo { get; set; }
        public string IdiomaSeleccionadoDescripcion { get; set; }
        public string ImporteComision { get; set; }
        public List<TitularDetalle> Titulares { get; set; }
        public List<TitularDetalle> Usufructuarios { get; set; }
        public List<TitularDetalle> Fiadores { get; set; }
        /// <summary>
        /// Sent to the server both when starting and when finalizing the signature, and forwarded
        /// to confirmation. The setter is internal, so only code in this assembly can assign it.
        /// </summary>
        public System.Guid IdOperacion { get; internal set; }
        public string FechaSaldoStr { get; set; }
        public AmountViewModel Saldo { get; set; }
    }

    public class NuevoCertificadoCuentaFirmaViewModel : BaseReturnableWizardViewModel<NuevoCertificadoCuentaFirmaViewModelArgs>
    {
        /// <summary>
        /// Response from starting the signature; it is set and read only inside
        /// InicializarOperacion.
        /// </summary>
        IniciarFirmaCertificadoCuentaResponse responseIniciar;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public NuevoCertificadoCuentaFirmaViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            // A failure to start the signature goes to the shared handler with navigateBack true.
            // IsBusy is reset in finally whatever the outcome.
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await InicializarOperacion();
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex: ex, navigateBack: true, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Firma

        private FirmaIdentidadViewModel _firma;
        /// <summary>
        /// Stays null when starting the signature reports an error, and in that case
        /// CanExecuteFirmarCommand returns false.
        /// </summary>
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }

        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// InicializarOperacion hands this same instance to Firma, so signing from the signature
        /// control runs ExecuteFirmarCommand here. Concurrent execution is disabled, so a second
        /// tap during a signing run does not start another.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand()
                , () => CanExecuteFirmarCommand()
                , false));

        /// <summary>
        /// There are three outcomes. A non-null result from Firma.Firmar is finalized through
        /// OnFinalizarFirmarOk, a null result ends the command with nothing further, and exceptions
        /// take one of the catch branches below.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                var operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                {
                   await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                // A signature-step failure carries its own finalize data: error code, text, second
                // factor and token. It is packed into a finalize request with this operation's id
                // and handed to Firma as a callback along with the title; whether and when that
                // callback runs is up to Firma.
                this._log.LogDebug("Error firmando " + ex.Message);
                var _certificadosManager = Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>();
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter.IdOperacion.ToString(),
                    SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = ex.OperacionFirmaFinalizar.FirmaToken
                };
                await Firma.OnFinalizarFirmarError(async () => { await _certificadosManager.FinalizarCertificadoCuenta(request); }, Title);
            }
            catch (System.Exception ex)
            {
                // Any other failure goes to the shared handler without navigating back, and is
                // then recorded as an analytics error state.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
                RegistrarFirmaError(ex);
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
        /// <summary>
        /// Example: if the start response has Error set, the error screen is opened and Firma is
        /// never created. Otherwise Mensaje and UrlFirma are copied into OperacionFirmaIniciar,
        /// which is used to build the signature view model.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var _certificadosCuentaManager = Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>();

            responseIniciar = await _certificadosCuentaManager.IniciarCertificadoCuenta(new IniciarFirmaCertificadoCuentaRequest()
            {
                IdOperacion = InputParameter.IdOperacion
            });

            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<NuevoCertificadoCuentaErrorViewModel>();
            }
            else
            {
                {
                    var operacionFirmaIniciar = new OperacionFirmaIniciar()
                    {
                        Error = responseIniciar.Error,
                        Mensaje = responseIniciar.Mensaje,
                        UrlFirma = responseIniciar.UrlFirma
                    };

                    Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                    // Both commands are assigned before InicializarFirma runs, so Firma already
                    // holds this view model's sign and resend commands when its own initialization
                    // starts.
                    Firma.FirmarCommand = FirmarCommand;
                    Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                    // Firma del NuevoCertificadoCuenta:
                    await Firma.InicializarFirma();
                }
            }
        }
        /// <summary>
        /// Reached here only from ExecuteFirmarCommand with a non-null result. Only a non-null
        /// response whose EstadoFirma is Ok counts as success. Anything else, including a null
        /// response, opens the error screen and records the rejected message, which is null when
        /// there is no response. Exceptions are caught here, so the caller's catch branches never
        /// see them.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var _certificadosManager = Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>();
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                var response = await _certificadosManager.FinalizarCertificadoCuenta(request);
                if (response != null && response.EstadoFirma == EstadoFirmaCertificadoCuenta.Ok)
                {
                    {
                        // Copies the carried input and adds the certificate id returned by the
                        // finalize call. A response without DatosExtras gives a null IdCertificado
                        // rather than an exception.
                        var nuevoCertificadoCuentaConfirmacionViewModelArgs = new NuevoCertificadoCuentaConfirmacionViewModelArgs()
                        {
                            NumCuentaSeleccionada = InputParameter?.NumCuentaSeleccionada,
                            NumCuentaCargoSeleccionada = InputParameter?.NumCuentaCargoSeleccionada,
                            TipoCertificadoSeleccionadoDescripcion = InputParameter?.TipoCertificadoSeleccionadoDescripcion,
                            EsCertificadoSaldo = InputParameter.EsCertificadoSaldo,
                            IdiomaSeleccionadoDescripcion = InputParameter?.IdiomaSeleccionadoDescripcion,
                            ImporteComision = InputParameter?.ImporteComision,
                            Titulares = InputParameter?.Titulares,
                            Usufructuarios = InputParameter?.Usufructuarios,
                            Fiadores = InputParameter?.Fiadores,
                            // navegar al siguiente viewmodel
                            IdOperacion = InputParameter.IdOperacion,
                            IdCertificado = response?.DatosExtras?.IdCertificado,
                            FechaSaldoStr = InputParameter?.FechaSaldoStr,
                            Saldo = InputParameter?.Saldo,
                            Flat = InputParameter?.Flat
                        };
                        await _navigationService.Navigate<NuevoCertificadoCuentaConfirmacionViewModel, NuevoCertificadoCuentaConfirmacionViewModelArgs>(nuevoCertificadoCuentaConfirmacionViewModelArgs);
                    }

                    //ADOBE: SI FIRMA SMS ES ESTE PASO
                    RegistrarFirmaFlat();
                }
                else
                {
                    await _navigationService.Navigate<NuevoCertificadoCuentaErrorViewModel>();
                    RegistrarFirmaError(response?.RejectedMessage);
                }
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
                RegistrarFirmaError(ex);
            }
            finally
            {
                // IsBusy is cleared here as well, so it is already false before
                // ExecuteFirmarCommand's own finally runs.
                IsBusy = false;
            }
        }

        #endregion

        #region Otros Comandos (visualizar, )

        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

        /// <summary>
        /// Each of these two commands flips one flag, and SetProperty raises change notification
        /// for it. Both flags start false, so the first call sets the flag to true.
        /// </summary>
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { SetProperty(ref claveFirmaVisible, value); }
        }

        private bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value); }
        }

        #endregion

        #region Reenviar SMS
        private IMvxAsyncCommand _reenviarSMSCommand;
        /// <summary>
        /// Also handed to Firma in InicializarOperacion. CanExecute always returns true, but with
        /// concurrent execution disabled a resend still in progress blocks another one.
        /// </summary>
        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand()
            , () => CanExecuteReenviarSMSCommand()
            , false));

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // IsBusy is raised before the 100 ms pause, so the busy state holds for at least
                // that long before Firma.ReenviarSMS is called. If Firma is null because the start
                // failed, the resulting exception is caught below and passed to the shared
                // handler.
                await Task.Delay(100);
                await Firma.ReenviarSMS();
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex: ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }

        #endregion

        #region Métodos Heredados

        /// <summary>
        /// Unlike the error screen, cancel here first asks for confirmation using shared wizard
        /// texts. If the user accepts, the exit is recorded and the result of closing the wizard is
        /// returned; otherwise false is returned and the screen stays.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            if (await _navigationService.ShowConfirmationDialogAsync(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")))
            {
                RegistrarAvisoSalirFlat();
                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            return false;
        }

        public override Dictionary<string, string> GenerarDataLayer() => null;

        #endregion

        #region Adobe

        /// <summary>
        /// All four tracking methods send the same product and process fields plus the Flat origin
        /// and transaction id. Null-conditional access means a missing Flat yields null values
        /// instead of an exception.
        /// </summary>
        private void RegistrarFirmaFlat()
        {
            TrackState(new DataLayerBuilder()
            .WithSubsections("cuentas", "certificados", "solicitud certificado titularidad", "6 firma", "", "")
            .WithProductName("certificado titularidad")
            .WithProductType("cuentas")
            .WithProductCode("")
            .WithProcessStep("6")
            .WithProcessType("operativa cliente")
            .WithProcessName("solicitud certificado titularidad")
            .WithProcessStatus("en curso")
            .WithEvent(6, InputParameter?.Flat?.TransactionId)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .Build());
        }
        /// <summary>
        /// Exception overload: the error type and message are derived from the exception by
        /// DataLayerBuilder helpers.
        /// </summary>
        private void RegistrarFirmaError(System.Exception ex)
        {
            TrackState(new DataLayerBuilder()
            .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(ex))
            .WithSubsections("cuentas", "certificados", "solicitud certificado titularidad", "error", DataLayerBuilder.GetErrorMessage(ex), "")
            .WithProductName("certificado titularidad")
            .WithProductType("cuentas")
            .WithProductCode("")
            .WithProcessType("operativa cliente")
            .WithProcessName("solicitud certificado titularidad")
            .WithProcessStatus("en curso")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .Build());
        }
        /// <summary>
        /// String overload, used for a rejected finalize response. The same text fills both the
        /// content type suffix and the error subsection; for example, a rejected message X gives
        /// the content type "error:X".
        /// </summary>
        private void RegistrarFirmaError(string error)
        {
            TrackState(new DataLayerBuilder()
            .WithPageContentType("error:" + error)
            .WithSubsections("cuentas", "certificados", "solicitud certificado titularidad", "error", error, "")
            .WithProductName("certificado titularidad")
            .WithProductType("cuentas")
            .WithProductCode("")
            .WithProcessType("operativa cliente")
            .WithProcessName("solicitud certificado titularidad")
            .WithProcessStatus("en curso")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .Build());
        }
        /// <summary>
        /// Sent only after the user confirms leaving in OnCancelRequested. Unlike the other
        /// tracking methods, it sets no process status.
        /// </summary>
        private void RegistrarAvisoSalirFlat()
        {
            TrackState(new DataLayerBuilder()
            .WithSubsections("cuentas", "certificados", "©", "aviso salir : step 5] ", "", "")
            .WithProductName("certificado titularidad")
            .WithProductType("cuentas")
            .WithProductCode("")
            .WithProcessType("operativa cliente")
            .WithProcessName("solicitud certificado titularidad")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .Build());
        }

        #endregion
    }
}
