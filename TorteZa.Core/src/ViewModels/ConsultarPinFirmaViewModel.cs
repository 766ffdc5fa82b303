/*
 * Runs the signing step of the PIN lookup. On load it asks ITarjetasOperatoriaManager to start a
 * PIN-lookup operation for the card, then wraps the result in a FirmaIdentidadViewModel and gives
 * it this screen's sign and resend-SMS commands. After a successful signature, the result goes to
 * FinalizarConsultarPin and the returned PIN moves on to ConsultarPinResumenViewModel, with an
 * analytics state tracked at each stage. Signature failures are finalized with the backend through
 * Firma's error handler. Confirming a cancel after an operation exists first tries to finalize it
 * as manually cancelled, then closes the wizard.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
namespace TorteZa.Core.ViewModels
{
    public class ConsultarPinFirmaViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// The card object shared with the detail screen, which may already carry the image and Bin
        /// set there.
        /// </summary>
        public TarjetasItemViewModel Tarjeta { get; set; }

        public string ProcessOrigin { get; set; }
    }

    public class ConsultarPinFirmaViewModel : BaseReturnableWizardViewModel<ConsultarPinFirmaViewModelArgs>
    {
        /// <summary>
        /// Injected manager used to start the operation and finalize it after a successful
        /// signature; the error and cancel paths resolve the same interface from the IoC container
        /// instead.
        /// </summary>
        private readonly ITarjetasOperatoriaManager _tarjetasOperatoriaManager;

        public override bool UsarAspaParaCancelar => true;

        private FirmaIdentidadViewModel _firma;
        private MvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        /// <summary>
        /// Visibility toggles for the two code fields; both start hidden.
        /// </summary>
        private Boolean claveFirmaVisible = false;
        private Boolean claveSMSVisible = false;
        private MvxAsyncCommand _reenviarSMSCommand;

        protected override bool IsNonReturnableCheckpoint => false;

        public ConsultarPinFirmaViewModel(ITarjetasOperatoriaManager tarjetasOperatoriaManager)
        {
            _tarjetasOperatoriaManager = tarjetasOperatoriaManager;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await InicializarOperacion();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Null until InicializarOperacion succeeds, so the sign command stays disabled while it is
        /// unset.
        /// </summary>
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand());
                return _firmarCommand;
            }
        }
        /// <summary>
        /// When Firma.Firmar returns null, nothing is finalized and no navigation happens; the user
        /// stays on this screen.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                var operacion = await Firma.Firmar();

                if (operacion != null)
                {
                    await OnFinalizarFirmarOk(operacion);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                // FirmaIdentidadException carries an OperacionFirmaFinalizar, so the backend
                // operation can still be closed with that error: the finalize call is passed as a
                // callback to Firma.OnFinalizarFirmarError together with Title, after the error
                // has been tracked.
                _log.LogDebug("Error firmando " + fex.Message);
                var tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
                ConfirmacionErrorPinFlat(fex);
                await Firma.OnFinalizarFirmarError(
                    async () =>
                    {
                        await tarjetasManager.FinalizarConsultarPin(InputParameter?.Tarjeta?.Numero, fex.OperacionFirmaFinalizar.ToServiceRequest());
                    }, Title);
            }
            catch (Exception e)
            {
                // Any other failure is tracked and shown, but the backend operation is not
                // finalized here.
                ConfirmacionErrorPinFlat(e);
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // The sign command is enabled only when Firma exists and reports that it can sign.
            return Firma != null ? Firma.CanExecuteFirmar() : false;
        }

        /// <summary>
        /// The backend operation must exist before the signature view model can be built from its
        /// IdOperacion and UrlFirma. The commands are attached before InicializarFirma so that
        /// Firma's sign and resend actions run this screen's handlers.
        /// </summary>
        public async Task InicializarOperacion()
        {
            ConsultarPinTarjetaIniciarRequest request = new ConsultarPinTarjetaIniciarRequest
            {
                NombreCreador = App.Usuario.NombreCompleto
            };

            IniciarOperacionResponse operacionResponse = await _tarjetasOperatoriaManager.IniciarConsultarPin(InputParameter?.Tarjeta?.Numero, request);

            // A backend Error flag becomes a JaltatixBackendException with a fixed friendly text
            // plus the backend message; Initialize catches it and calls HandleTalvotixError with
            // true.
            if (operacionResponse.Error)
            {
                throw new JaltatixBackendException(new ApiGatewayErrorInfo() { FriendlyMessage = "Error al iniciar la operación", Message = operacionResponse.Mensaje });
            }

            // Error is always false at this point, because the true case has already thrown.
            var operacionIniciada = new OperacionFirmaIniciar(){
                Error = operacionResponse.Error,
                IdOperacion = operacionResponse.IdOperacion,
                Mensaje = operacionResponse.Mensaje,
                UrlFirma = operacionResponse.UrlFirma
            };

            Firma = FirmaIdentidadViewModel.GetInstance(operacionIniciada, GetLocalizedText("Confirmar"), GetLocalizedText("ClaveFirma"));
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;

            await Firma.InicializarFirma();
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            // Step 2 is tracked before the backend call, so the state is logged even if finalizing
            // fails; the response PIN and the operation id then go to the summary.
            ConfirmarPinFlat();
            ConsultarPinTarjetaFinalizarResponse response = await _tarjetasOperatoriaManager.FinalizarConsultarPin(InputParameter?.Tarjeta?.Numero, operacionFirmaFinalizar.ToServiceRequest());

            await NavegarConResultado(response.Pin, operacionFirmaFinalizar.OperacionId);
        }

        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                visualizarClaveFirmaCommand = visualizarClaveFirmaCommand ?? new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
                return visualizarClaveFirmaCommand;
            }
        }

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Flips the flag; each execution alternates between shown and hidden.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                visualizarClaveSMSCommand = visualizarClaveSMSCommand ?? new MvxCommand(ExecuteVisualizarClaveSMSCommand);
                return visualizarClaveSMSCommand;
            }
        }

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { SetProperty(ref claveFirmaVisible, value); }
        }

        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value); }
        }

        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                _reenviarSMSCommand = _reenviarSMSCommand ?? new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(), () => CanExecuteReenviarSMSCommand());
                return _reenviarSMSCommand;
            }
        }
        /// <summary>
        /// A resend failure is shown with false and leaves the started operation open.
        /// </summary>
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                await Task.Delay(100);//Sin esto, el grid de la firma del cliente no se actualiza en IOS

                await Firma.ReenviarSMS();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteReenviarSMSCommand() => true;

        public async Task NavegarConResultado(string pin, string operacionId)
        {
            // Tracks the completed step 3 before navigating; the summary receives the PIN in clear
            // and the operation id it later uses to fetch the receipt.
            ConfirmarOKPinFlat();

            ConsultarPinResumenViewModelArgs arg = new ConsultarPinResumenViewModelArgs
            {
                Pin = pin,
                IdOperacion = operacionId,
                Tarjeta = InputParameter?.Tarjeta
            };

            await _navigationService.Navigate<ConsultarPinResumenViewModel, ConsultarPinResumenViewModelArgs>(arg);
        }

        /// <summary>
        /// Returns false when the user declines, which leaves the wizard open; when the user
        /// confirms, it returns the result of closing the wizard.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            var textoTitulo = GetLocalizedSharedText("WizardCancelTitle");
            var confirmarMensaje = GetLocalizedSharedText("WizardCancelMessage");

            if (await RequestCancelConfirmationFromUser(confirmarMensaje, textoTitulo, GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")))
            {
                // Only an operation that was actually started (a non-blank IdOperacion on Firma)
                // is finalized, tagged with the manual-cancel error code; any exception is
                // swallowed, so the wizard still closes.
                if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
                {
                    //Se han detectado errores en el fin de flujo de las operativas.
                    try
                    {
                        var operacionFirmaFinalizar = new OperacionFirmaFinalizar()
                        {
                            ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                            OperacionId = Firma.IdOperacion,
                        };

                        var tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
                        var response = await tarjetasManager.FinalizarConsultarPin(InputParameter?.Tarjeta?.Numero, operacionFirmaFinalizar.ToServiceRequest());
                    }
                    catch
                    {
                        //Si falla la finalización, no hacemos nada más
                    }
                }

                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }

            return false;
        }

        public void ConfirmarPinFlat()
        {
            // Analytics state for step 2 (signature in progress, event 2), keyed by Flat's
            // transaction id; a null Flat sends null values for those fields.
            TrackState(new DataLayerBuilder()
            .WithSubsections("tarjetas", "consultar pin", "2 firma", "", "", "")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("tarjetas")
            .WithProcessStep("2")
            .WithProcessType("operativa cliente")
            .WithProcessName("consultar pin")
            .WithProcessStatus("en curso")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithEvent(2, InputParameter?.Flat?.TransactionId)
            .Build());
        }

        public void ConfirmarOKPinFlat()
        {
            // Analytics state for step 3 (completed, event 13), with the same product, origin and
            // transaction fields as step 2.
            TrackState(new DataLayerBuilder().WithSubsections("tarjetas", "consultar pin", "3 operacion ok", "", "", "")
                    .WithProductName(InputParameter?.Flat?.ProductName)
                    .WithProductType("tarjetas")
                    .WithProcessStep("3")
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithProcessType("operativa cliente")
                    .WithProcessName("consultar pin")
                    .WithProcessStatus("completado")
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithEvent(13, InputParameter?.Flat?.TransactionId).Build());
        }

        public void ConfirmacionErrorPinFlat(Exception ex)
        {
            // Content type is "error:" plus the exception's type name, and the message goes in the
            // fourth subsection; a null exception gives "error:" and an empty message.
            TrackState(new DataLayerBuilder()
                   .WithPageContentType("error:" + (ex?.GetType()?.Name))
                   .WithSubsections("tarjetas", "consultar pin", "error", ex?.Message ?? "", "", "")
                   .WithProductType("tarjetas")
                   .WithProductName(InputParameter?.Flat?.ProductName)
                   .WithProcessType("operativa cliente")
                   .WithProcessName("consultar pin")
                   .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                   .WithTransactionID(InputParameter?.Flat?.TransactionId)
                   .Build());
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
    }
}
