/*
 * Runs the signature step for switching a card's operability on or off. Initialize asks the card
 * manager to start a state-change operation built from the wizard input. On an error flag it goes
 * to the error screen; otherwise it creates a FirmaIdentidadViewModel whose sign and resend-SMS
 * buttons call this view model's commands. After signing, the signature data and the stored
 * operation id finalize the change. A signed state leads to the confirmation screen and a success
 * tracking event, and anything else leads to the error screen. responseIniciarFirma must be set by
 * InicializarOperacion before either finalize path reads its IdOperacion.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ApagarEncenderTarjetaFirmaViewModel : BaseReturnableWizardViewModel<ApagarEncenderTarjetaFirmaViewModelArgs>
    {
        /// <summary>
        /// Assigned only in InicializarOperacion. Both finalize requests take their OperacionId
        /// from its IdOperacion, so they rely on initialization having run first.
        /// </summary>
        IniciarOperacionResponse responseIniciarFirma;

        #region Navegacion

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #endregion

        public ApagarEncenderTarjetaFirmaViewModel()
        {
        }

        #region Initialize

        /// <summary>
        /// Runs the base initialization, sets the title, then starts the operation. IsBusy is
        /// cleared in finally whether or not starting succeeded.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                // The title must be set before signing can start, because the signing error path
                // passes Title to Firma.OnFinalizarFirmarError.
                Title = GetLocalizedText("Title");
                await InicializarOperacion();
            }
            catch (Exception ex)
            {
                // Unlike the command handlers, this passes true. If the failure happens before
                // Firma is assigned, CanExecuteFirmarCommand keeps signing disabled.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region FIRMAR

        /// <summary>
        /// Stays null until InicializarOperacion gets a start response without an error flag.
        /// CanExecuteFirmarCommand checks it before delegating to it.
        /// </summary>
        FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set
            {
                SetProperty(ref _firma, value);
            }
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // Created once on first access. The same instance is handed to
                // Firma.FirmarCommand, so the signing view runs ExecuteFirmarCommand, and it is
                // enabled only when Firma exists and reports it can sign.
                return _firmarCommand ??
                  (_firmarCommand = new MvxAsyncCommand(
                             async () =>
                             {
                                 await ExecuteFirmarCommand();
                             },
                             () =>
                             {
                                 return CanExecuteFirmarCommand();
                             }));
            }
        }

        /// <summary>
        /// Firma.Firmar yields the finalize data, and a null result ends the method with nothing
        /// finalized. A FirmaIdentidadException still carries finalize data for a failed signature,
        /// which is sent to the manager through Firma's error handler. Any other exception goes to
        /// HandleTalvotixError.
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
                var tarjetaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();

                // Same shape as the request in OnFinalizarFirmarOk, but filled from the
                // exception's data, with the operation id from the start response.
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = ex.OperacionFirmaFinalizar.FirmaToken
                };

                // The finalize call is passed as a delegate, so Firma decides when it runs. Its
                // response is discarded here.
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await tarjetaManager.FinalizarCambiarEstadoTarjeta(this.InputParameter?.TarjetaSeleccionada?.Numero, request);
                }, Title);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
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

        #endregion

        #region Inicializar Operacion

        public async Task InicializarOperacion()
        {
            var tarjetaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();

            // Cajero and comercio map Activado to NacionalInternacional and any other value to
            // NingunEntorno. Internet has three outcomes, so it uses a separate mapper.
            var request = new IniciarCambiarEstadoTarjetaRequest
            {
                NombreCreador = App.Usuario.NombreCompleto,
                OperatoriaCajero = InputParameter.OperarEnCajeros == EnumOperatoriaCajeroServiceResponse.Activado ? TipoOperatoriaTarjeta.TipoOperatoriaCajero.NacionalInternacional : TipoOperatoriaTarjeta.TipoOperatoriaCajero.NingunEntorno,
                OperatoriaComercio = InputParameter.OperarEnComerciosElectronicos == EnumOperatoriaComercioServiceResponse.Activado ? TipoOperatoriaTarjeta.TipoOperatoriaComercio.NacionalInternacional : TipoOperatoriaTarjeta.TipoOperatoriaComercio.NingunEntorno,
                OperatoriaInternet = MappingOperatoriaInternet()

            };

            // If no card is selected, the null-conditional chain passes a null card number to the
            // manager.
            var response = await tarjetaManager.IniciarCambiarEstadoTarjeta(this.InputParameter?.TarjetaSeleccionada?.Numero, request);
            responseIniciarFirma = response;

            // On error no Firma is created, so FirmarCommand stays disabled on this screen.
            if (responseIniciarFirma.Error)
            {
                await _navigationService.Navigate<ApagarEncenderTarjetaErrorViewModel>();
            }
            else
            {
                // Only Error, Mensaje and UrlFirma are copied, and Error is always false on this
                // branch.
                var iniciarFirma = new OperacionFirmaIniciar()
                {
                    Error = responseIniciarFirma.Error,
                    Mensaje = responseIniciarFirma.Mensaje,
                    UrlFirma = responseIniciarFirma.UrlFirma,
                };

                Firma = FirmaIdentidadViewModel.GetInstance(iniciarFirma, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Wiring these commands means Firma's buttons run through this view model, where
                // IsBusy and error handling live. They are assigned before InicializarFirma runs.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// NoAdmitido and SinRestricciones map to their namesakes, and every other value falls
        /// through to SoloComercioSeguro. For example, SinRestricciones gives SinRestricciones,
        /// while a null InputParameter makes both comparisons false and gives SoloComercioSeguro.
        /// </summary>
        private TipoOperatoriaTarjeta.TipoOperatoriaInternet MappingOperatoriaInternet()
        {
            if (InputParameter?.OperarEnInternet == EnumOperatoriaInternetServiceResponse.NoAdmitido)
                return TipoOperatoriaTarjeta.TipoOperatoriaInternet.NoAdmitido;

            if (InputParameter?.OperarEnInternet == EnumOperatoriaInternetServiceResponse.SinRestricciones)
                return TipoOperatoriaTarjeta.TipoOperatoriaInternet.SinRestricciones;

            return TipoOperatoriaTarjeta.TipoOperatoriaInternet.SoloComercioSeguro;
        }

        #endregion

        #region FinalizarOperacion

        /// <summary>
        /// Only EstadoFirma Firmada counts as success, and any other state navigates to the error
        /// screen. On success it deletes private file data, navigates to the confirmation screen
        /// with the chosen settings, then tracks success. Exceptions are caught here, tracked as
        /// errors and handled, so they never reach ExecuteFirmarCommand's catch blocks.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var tarjetaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                var responseFinalizarModificarOperacion = await tarjetaManager.FinalizarCambiarEstadoTarjeta(this.InputParameter?.TarjetaSeleccionada?.Numero, request);

                if (responseFinalizarModificarOperacion.EstadoFirma == EstadoFirmaTarjeta.Firmada)
                {
                    // Runs only after the manager reports the operation as signed, and before
                    // navigating.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                    var confirmarArgs = new ApagarEncenderTarjetaConfirmacionViewModelArgs
                    {
                        TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                        Flat = InputParameter?.Flat,
                        OperarEnCajeros = InputParameter.OperarEnCajeros,
                        OperarEnInternet = InputParameter.OperarEnInternet,
                        OperarEnComerciosElectronicos = InputParameter.OperarEnComerciosElectronicos,
                    };

                    await _navigationService.Navigate<ApagarEncenderTarjetaConfirmacionViewModel, ApagarEncenderTarjetaConfirmacionViewModelArgs>(confirmarArgs);

                    // Success is tracked only after navigation returns. If Navigate throws, the
                    // catch records the error event instead.
                    ModificarOperativas();
                }
                else
                {
                    await _navigationService.Navigate<ApagarEncenderTarjetaErrorViewModel>();
                }
            }
            catch (Exception ex)
            {
                // The error is tracked before HandleTalvotixError runs, so the event is recorded
                // even if handling navigates away.
                ModificarOperativasError(ex);

                await HandleTalvotixError(ex, false);
            }
        }

        #endregion

        #region VisualizarClaveFirma

        /// <summary>
        /// Created once on first access, and each execution flips ClaveFirmaVisible.
        /// </summary>
        IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                return visualizarClaveFirmaCommand ??
                       (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
            }
        }

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        #endregion

        #region VisualizarClaveSMS

        /// <summary>
        /// Created once on first access, and each execution flips ClaveSMSVisible.
        /// </summary>
        IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                return visualizarClaveSMSCommand ??
                       (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
            }
        }

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Changed only by the two visibility commands, and SetProperty raises the change
        /// notification for bound views.
        /// </summary>
        bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { SetProperty(ref claveFirmaVisible, value); }
        }

        bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value); }
        }

        #endregion

        #region ReenviarSMS

        IMvxAsyncCommand reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                // Created once and also handed to Firma.ReenviarSMSCommand, so the resend button
                // in the signing view runs through here.
                return reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand()));
            }
        }

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                await Task.Delay(TimeSpan.FromMilliseconds(100));

                await Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Tracking

        /// <summary>
        /// Success event: step "2", status "completado", and event 13 paired with the transaction
        /// id. A missing card or Flat yields null values rather than an exception.
        /// </summary>
        private void ModificarOperativas()
        {
            TrackState(new DataLayerBuilder()
                       .WithSubsections(sub1: "tarjetas", sub2: "apagar encender tarjeta", sub3: "2 operación ok")
                       .WithProductType("tarjetas")
                       .WithProductName(this.InputParameter?.TarjetaSeleccionada?.Nombre)
                       .WithProductCode("")
                       .WithProcessStep("2")
                       .WithProcessType("operativa cliente")
                       .WithProcessName("apagar encender tarjeta")
                       .WithProcessStatus("completado")
                       .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                       .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                       .WithEvent(13, this.InputParameter?.Flat?.TransactionId)
                       .Build());
        }

        /// <summary>
        /// Page content type is "error:" plus the exception's type name, for example
        /// "error:TimeoutException". The message becomes the fourth subsection, with null replaced
        /// by an empty string. Unlike the success event, no step, status or event number is set.
        /// </summary>
        private void ModificarOperativasError(Exception ex)
        {
            TrackState(new DataLayerBuilder()
                      .WithPageContentType("error:" + ex.GetType().Name)
                      .WithSubsections(sub1: "tarjetas", sub2: "apagar encender tarjeta", sub3: "error", sub4: ex.Message ?? "")
                      .WithProductType("tarjetas")
                      .WithProductName(this.InputParameter?.TarjetaSeleccionada?.Nombre)
                      .WithProductCode("")
                      .WithProcessType("operativa cliente")
                      .WithProcessName("apagar encender tarjeta")
                      .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                      .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                      .Build());
        }

        #endregion
    }
}
