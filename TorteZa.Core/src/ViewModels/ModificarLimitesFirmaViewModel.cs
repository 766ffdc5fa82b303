/*
 * Runs the signing step of a card-limit change. Initialize asks the card manager to start the
 * change with the chosen limits, then builds a FirmaIdentidadViewModel from the returned signing
 * URL and plugs this class's sign and resend-SMS commands into it. When the user signs, the result
 * from Firma.Firmar goes to FinalizarCambioLimites along with the operation id saved from the
 * start call. The flow then opens either a confirmation screen or an error screen.
 * responseIniciarFirma is the state the start and finish calls share, so InicializarOperacion must
 * succeed before either finish path runs.
 */
using MvvmCross;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using System;
using DataLayerBuilder = TorteZa.Core.Services.AdobeAnalyticsService.DataLayerBuilder;

namespace TorteZa.Core.ViewModels
{
    public class ModificarLimitesFirmaViewModel : BaseReturnableWizardViewModel<ModificarLimitesFirmaViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        /// <summary>
        /// Holds the result of IniciarCambioLimites, set in InicializarOperacion. Its IdOperacion
        /// becomes OperacionId in both finish paths and is parsed as a Guid for the confirmation
        /// screen, so it must be set before any signature is finished.
        /// </summary>
        private Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse responseIniciarFirma;
        public override bool UsarAspaParaCancelar => true;

        public ModificarLimitesFirmaViewModel()
        {
        }

        /// <summary>
        /// Runs the base initialization first, then starts the limit change. IsBusy is cleared in
        /// finally whether the start succeeds, throws, or navigates to the error screen.
        /// </summary>
        public async override System.Threading.Tasks.Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await InicializarOperacion();
            }
            catch (Exception ex)
            {
                // Errors while starting the operation go to HandleTalvotixError with true, unlike
                // the later steps, which pass false.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Firma
        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        /// <summary>
        /// Created once, on first access. Its can-execute check is CanExecuteFirmarCommand.
        /// InicializarOperacion hands this same instance to Firma, so signing in that view runs
        /// ExecuteFirmarCommand.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => { await ExecuteFirmarCommand(); }, CanExecuteFirmarCommand));

        private async System.Threading.Tasks.Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // A null result from Firma.Firmar ends the command with no finish call and no
                // navigation.
                var operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException firmaEx)
            {
                // A signing failure carries its own finish data. The request is built the same way
                // as in OnFinalizarFirmarOk and uses the operation id from the start call.
                var tarjetaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = firmaEx.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = firmaEx.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = firmaEx.OperacionFirmaFinalizar.SegundoFactor,
                    Token = firmaEx.OperacionFirmaFinalizar.FirmaToken
                };
                // The finish call here goes to FinalizarCambioLimites, and Firma decides when
                // to run it.
                await Firma.OnFinalizarFirmarError(async () => { await tarjetaManager.FinalizarCambioLimites(InputParameter?.TarjetaSeleccionada?.Numero, request); }, Title);
            }
            catch (Exception ex)
            {
                // Any other error is handled and tracked, and no finish call is made.
                await HandleTalvotixError(ex, false);
                RegistrarFirmaErrorAdobe(ex);
                return ;
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // The only place in this class that sets Firma is the success branch of
            // InicializarOperacion, so until then this returns false and the command cannot run.
            return Firma != null && Firma.CanExecuteFirmar();
        }
        #endregion


        public async System.Threading.Tasks.Task InicializarOperacion()
        {           
            var tarjetaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
            // Each limit uses NuevoLimite when it is present and falls back to the current Limite.
            // For example, NuevoLimite null with Limite 500 sends 500.
            var limiteMensualApi = InputParameter?.LimiteMensualCredito?.NuevoLimite != null ? InputParameter?.LimiteMensualCredito?.NuevoLimite : InputParameter?.LimiteMensualCredito?.Limite;
            var limiteCompraDiarioApi = InputParameter?.LimiteComprasDiarias?.NuevoLimite != null ? InputParameter?.LimiteComprasDiarias?.NuevoLimite : InputParameter?.LimiteComprasDiarias?.Limite;
            var limiteCajeroDiarioApi = InputParameter?.LimiteDisposicionEnCajeros?.NuevoLimite != null ? InputParameter?.LimiteDisposicionEnCajeros?.NuevoLimite : InputParameter?.LimiteDisposicionEnCajeros?.Limite;

            // Convert.ToDecimal turns a null AmountValue into 0, so a daily limit missing from the
            // input is sent as 0.
            var request = new CambiarLimitesIniciarRequest()
            {
                LimiteDiarioCompras = Convert.ToDecimal(limiteCompraDiarioApi?.AmountValue),
                LimiteDiarioCajero = Convert.ToDecimal(limiteCajeroDiarioApi?.AmountValue),
                NombreCreador = App.Usuario.NombreCompleto
            };

            // LimiteCredito is only assigned when the chosen monthly value is above zero.
            // Otherwise it keeps its default from the request type.
            if (limiteMensualApi != null && limiteMensualApi.AmountValue > 0)
                request.LimiteCredito = Convert.ToDecimal(limiteMensualApi?.AmountValue);

            responseIniciarFirma = await tarjetaManager.IniciarCambioLimites(InputParameter?.TarjetaSeleccionada?.Numero, request);
            // On a start error the message is tracked and the error screen is opened. Firma stays
            // unset, so FirmarCommand cannot execute.
            if (responseIniciarFirma.Error)
            {
                RegistrarFirmaErrorAdobe(responseIniciarFirma.Mensaje);
                await _navigationService.Navigate<ModificarLimitesErrorViewModel, ModificarLimitesErrorViewModelArgs>(new ModificarLimitesErrorViewModelArgs()
                {
                    MensajeError = responseIniciarFirma.Mensaje
                });
            }
            else
            {
                // Copies the start response's error flag, message and signing URL into the object
                // FirmaIdentidadViewModel.GetInstance takes.
                var operacionFirmaIniciar = new OperacionFirmaIniciar()
                {
                    Error = responseIniciarFirma.Error,
                    Mensaje = responseIniciarFirma.Mensaje,
                    UrlFirma = responseIniciarFirma.UrlFirma
                };
                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Giving Firma this class's commands sends its sign and resend actions back here,
                // where busy state and errors are handled.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                // InicializarFirma is called only after both commands are attached.
                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Sends the signed result to FinalizarCambioLimites. Only EstadoFirma Firmada counts as
        /// success; any other state opens the error screen with the response message.
        /// </summary>
        public async System.Threading.Tasks.Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var tarjetaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                var responseFinalizarFirma = await tarjetaManager.FinalizarCambioLimites(InputParameter?.TarjetaSeleccionada?.Numero, request);
                
                if (responseFinalizarFirma.EstadoFirma == EstadoFirmaTarjeta.Firmada)
                {
                    // Private data is deleted only after a successful signature, before moving to
                    // confirmation.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                    // new Guid throws for an IdOperacion that is not a valid Guid. That exception
                    // is caught below, so a completed signature can still end on the error
                    // handler.
                    var confirmacionArgs = new ModificarLimitesConfirmacionViewModelArgs()
                    {
                        IdOperacion = new Guid(responseIniciarFirma.IdOperacion),
                        FechaOperacion = InputParameter?.FechaOperacion,
                        TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                        LimiteMensualCredito = InputParameter?.LimiteMensualCredito,
                        LimiteComprasDiarias = InputParameter?.LimiteComprasDiarias,
                        LimiteDisposicionEnCajeros = InputParameter?.LimiteDisposicionEnCajeros,
                        Flat = InputParameter?.Flat,
                    };
                    await _navigationService.Navigate<ModificarLimitesConfirmacionViewModel, ModificarLimitesConfirmacionViewModelArgs>(confirmacionArgs);
                    // The success event is tracked only after the navigation call returns.
                    RegistrarFirmaOkAdobe();
                }
                else
                {
                    RegistrarFirmaErrorAdobe(responseFinalizarFirma.Mensaje);
                    await _navigationService.Navigate<ModificarLimitesErrorViewModel, ModificarLimitesErrorViewModelArgs>(new ModificarLimitesErrorViewModelArgs()
                    {
                        MensajeError = responseFinalizarFirma.Mensaje
                    });
                }                 
            }
            catch (Exception ex)
            {
                // Errors from the finish call, the Guid parse or navigation are handled and
                // tracked here. Because of this, ExecuteFirmarCommand's own catch never sees them.
                await HandleTalvotixError(ex, false);
                RegistrarFirmaErrorAdobe(ex);
            }
        }

        #region Visualizar clave firma

        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                // Created on first access and reused afterwards.
                if (visualizarClaveFirmaCommand == null)
                    visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand);

                return visualizarClaveFirmaCommand;
            }
        }

        void ExecuteVisualizarClaveFirmaCommand()
        {
            // Each run flips the flag. The bound view gets a change notification through the
            // ClaveFirmaVisible setter.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }
        #endregion

        #region Visualizar clave SMS

        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                if (visualizarClaveSMSCommand == null)
                    visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand);

                return visualizarClaveSMSCommand;
            }
        }

        void ExecuteVisualizarClaveSMSCommand()
        {
            // Each run flips the flag, independently of ClaveFirmaVisible.
            ClaveSMSVisible = !ClaveSMSVisible;
        }
        private bool claveFirmaVisible;
        private bool claveSMSVisible;

        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            // SetProperty stores the value and raises PropertyChanged under the given name.
            set { SetProperty(ref claveFirmaVisible, value, nameof(ClaveFirmaVisible)); }
        }

        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value, nameof(ClaveSMSVisible)); }
        }
        #endregion

        #region Reenviar SMS


        private IMvxAsyncCommand reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                // Unlike FirmarCommand, this command has no can-execute check.
                return reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(async () => { await ExecuteReenviarSMSCommand(); }));
            }
        }

        private async System.Threading.Tasks.Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // Waits 100 ms after IsBusy is set and before the resend request.
                await System.Threading.Tasks.Task.Delay(100);
                // Depends on Firma, which is only set after the start call succeeds.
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

        #region Tracking Adobe

        private void RegistrarFirmaOkAdobe()
        {
            // Step 3 completion event. Product name, transaction id and origin come from Flat, and
            // the transaction id is also attached to event 13.
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "modificar limites tarjeta", "3 operación ok", "", "", "")
                .WithProductType("tarjetas")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode("")
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessName("modificar limites tarjeta")
                .WithProcessStatus("completado")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
        }
        /// <summary>
        /// The content type joins "error:" with the exception's type name, and the message (empty
        /// if null) goes into the subsections. The product name comes from the selected card, not
        /// from Flat.
        /// </summary>
        private void RegistrarFirmaErrorAdobe(Exception ex)
        {
            TrackState(new DataLayerBuilder()
                .WithPageContentType("error:" + ex.GetType().Name)
                .WithSubsections("tarjetas", "modificar limites tarjeta", "error", ex.Message ?? "", "", "")
                .WithProductType("tarjetas")
                .WithProductName(InputParameter?.TarjetaSeleccionada?.Nombre)
                .WithProductCode("")
                .WithProcessType("operativa cliente")
                .WithProcessName("modificar limites tarjeta")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }
        /// <summary>
        /// Overload used for server response messages. The same text fills both the content type
        /// and the error subsection.
        /// </summary>
        private void RegistrarFirmaErrorAdobe(string error)
        {
            TrackState(new DataLayerBuilder()
                .WithPageContentType("error:" + error)
                .WithSubsections("tarjetas", "modificar limites tarjeta", "error", error, "", "")
                .WithProductType("tarjetas")
                .WithProductName(InputParameter?.TarjetaSeleccionada?.Nombre)
                .WithProductCode("")
                .WithProcessType("operativa cliente")
                .WithProcessName("modificar limites tarjeta")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }
        #endregion
    }
}
