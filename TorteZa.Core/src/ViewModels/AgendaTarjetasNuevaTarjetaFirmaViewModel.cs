/*
 * Runs the signature step that adds a prepaid card to the agenda. Initialize asks the server to
 * start the operation. If that succeeds, it builds a FirmaIdentidadViewModel whose sign and
 * SMS-resend commands point back to this view model. A signature result is sent with the stored
 * start id to finish the operation, and navigation then goes to one of three confirmation screens
 * chosen by the input flags, or to the error screen. The start response and Firma are set only by
 * a successful start, so signing and cancellation notices rely on that start having run first.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using Refit;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the signature step; IsTraspaso and IsTransferenciaPeriodica pick which
    /// confirmation screen follows a successful signature.
    /// </summary>
    public class AgendaTarjetasNuevaTarjetaFirmaViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Its Nombre, Alias and NumeroTarjeta are sent to start the operation, and the same item
        /// is passed on to every confirmation screen and, as holder name and number, to the error
        /// screen.
        /// </summary>
        public AgendaTarjetasItemViewModel AgendaTarjeta { get; set; }
        public bool IsTraspaso { get; set; }

        public bool IsTransferenciaPeriodica { get; set; }

        /// <summary>
        /// Forwarded only to the Traspaso and periodic-transfer confirmation screens.
        /// </summary>
        public CuentaItemViewModel cuentaSeleccionada { get; set; }

        /// <summary>
        /// Forwarded only to the Traspaso confirmation screen; the other two confirmations do not
        /// receive it.
        /// </summary>
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }

    }

    /// <summary>
    /// Starts the prepaid-card add operation on the server and drives the identity signature that
    /// completes it.
    /// </summary>
    public class AgendaTarjetasNuevaTarjetaFirmaViewModel : BaseReturnableWizardViewModel<AgendaTarjetasNuevaTarjetaFirmaViewModelArgs>
    {
        /// <summary>
        /// Holds the start response; its IdOperacion is needed later to finish the operation, so
        /// InicializarOperacion must run before OnFinalizarFirmarOk.
        /// </summary>
        IniciarOperacionAltaTarjetaPrepagoResponse responseIniciar;

        /// <summary>
        /// OnBackNavigation reads this flag, so with true a back press goes through the cancel
        /// confirmation instead of closing directly.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar
        {
            get { return true; }
        }

        private readonly IAgendaTarjetasManager _agendasTarjetasManager;

        /// <summary>
        /// Every server call in this view model, whether start, signed finish, error finish or
        /// cancel notice, goes through the injected agenda manager.
        /// </summary>
        public AgendaTarjetasNuevaTarjetaFirmaViewModel(IAgendaTarjetasManager agendasTarjetasManager)
        {
            _agendasTarjetasManager = agendasTarjetasManager;
        }

        public override async Task Initialize()
        {
            // Base initialization runs before the start request, and the busy flag covers only the
            // server start, not the base work.
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                await InicializarOperacion();

            }
            catch (Exception ex)
            {
                // Start failures are passed to HandleTalvotixError with true, while the signing,
                // SMS and finish handlers pass false.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Properties
        private FirmaIdentidadViewModel _firma;
        /// <summary>
        /// Stays null until InicializarOperacion succeeds. It also stays null when the start
        /// returns an error, so CanExecuteFirmarCommand then returns false and
        /// NotificarCancelacionFirma sends nothing.
        /// </summary>
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        #endregion

        #region Firma
        private IMvxAsyncCommand? _firmarCommand;
        /// <summary>
        /// Built once on first access and shared with the signature control. With
        /// allowConcurrentExecutions false, a second tap while a signature is running is not
        /// started.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand =>
            _firmarCommand ??= new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteFirmarCommand();
                },
                () => CanExecuteFirmarCommand(),
                allowConcurrentExecutions: false
            );

        /// <summary>
        /// Signs and, on success, finishes the operation; a null result from Firmar means nothing
        /// is sent.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // The signature control collects the user's input and returns the data needed to
                // finish; a FirmaIdentidadException thrown here carries its own finish data
                // instead.
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();

                if (operacionFirmaFinalizar != null)
                {
                    // OnFinalizarFirmarOk catches its own exceptions and clears IsBusy, so
                    // failures while finishing are handled there and not by the catch blocks
                    // below.
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }

            }
            catch (FirmaIdentidadException fex)
            {
                _log.LogDebug("Error firmando " + fex.Message);
                // On a signature failure the control is given a callback that finishes the
                // operation on the server with the data carried by the exception, together with
                // the screen title.
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await _agendasTarjetasManager.FinalizarOperacionAltaTarjetaPrepago(fex.OperacionFirmaFinalizar.ToServiceRequest());
                }, Title);
                return; 
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
                return;
            }
            finally
            {
                IsBusy = false;
            }

        
        }
        /// <summary>
        /// Firma is only created after a successful start, so the command stays disabled until
        /// then.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            // Both conditions are checked on each evaluation; the signature control decides
            // through CanExecuteFirmar whether its input is complete.
            return Firma != null && Firma.CanExecuteFirmar();
        }


        #endregion


        #region InicializarOperacion

        /// <summary>
        /// Asks the server to start the operation and either shows the signature form or routes to
        /// an error.
        /// </summary>
        public async Task InicializarOperacion()
        {
            // The ?. guards only InputParameter; when it is null all three fields are sent as
            // null.
            IniciarOperacionAltaTarjetaPrepagoRequest request = new()
            {
                Nombre = InputParameter?.AgendaTarjeta.Nombre,
                Alias = InputParameter?.AgendaTarjeta.Alias,
                NumeroTarjeta = InputParameter?.AgendaTarjeta.NumeroTarjeta
            };

            // The response is kept in the field because OnFinalizarFirmarOk later reads its
            // IdOperacion.
            responseIniciar = await _agendasTarjetasManager.IniciarOperacionAltaTarjetaPrepago(request);

            // Error with EsPrepago false means the card is not a prepaid card: the user sees a
            // dialog and this screen closes; otherwise the error screen is shown.
            if (responseIniciar.Error)
            {
                if (!responseIniciar.EsPrepago)
                {
                    await _navigationService.ShowConfirmationDialogAsync(GetLocalizedText("DescripcionDialog"), GetLocalizedText("TituloDialog"), GetLocalizedText("OkTextDialog"), null, "laf_info_error", ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco);
                    // Only this screen is closed here, not the whole wizard, and no cancel notice
                    // is sent because Firma was never created.
                    await _navigationService.Close(this);
                }
                else
                {
                    // This branch navigates to the error screen but does not close this screen, so
                    // it stays on the stack beneath the error view.
                    AgendaTarjetasNuevaTarjetaErrorViewModelArgs viewModel = new()
                    {
                        TitularTarjeta = InputParameter?.AgendaTarjeta.Nombre,
                        NumeroTarjeta = InputParameter?.AgendaTarjeta.NumeroTarjeta
                    };

                    await _navigationService.Navigate<AgendaTarjetasNuevaTarjetaErrorViewModel, AgendaTarjetasNuevaTarjetaErrorViewModelArgs>(viewModel);
                }
            }
            else
            {
                // Reached only when Error is false, so the copied Error is always false.
                // IdOperacion is not copied here: cancellation reads Firma.IdOperacion, while the
                // signed finish reads responseIniciar.IdOperacion.
                OperacionFirmaIniciar operacionFirmaIniciar = new OperacionFirmaIniciar()
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma
                };

                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // The signature control reuses this view model's commands so signing and SMS
                // resend run the logic here.
                Firma.FirmarCommand = FirmarCommand;
                // Both commands are attached before InicializarFirma runs, so the control already
                // has them when its initialization starts.
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                await Firma.InicializarFirma();
            }
        }

        #endregion

        #region OnFinalizarFirmarOk

        /// <summary>
        /// Sends the signature result with the start operation id and routes to the matching
        /// confirmation, or to the error screen when the response is null or flagged as an error.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                // OperacionId is the string form of the start response's id. For example, a start
                // id of 12345 is sent as "12345", which links this finish to the operation begun
                // in InicializarOperacion.
                FinalizarOperacionRequest finalizarRequest = new()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                FinalizarOperacionAltaTarjetaPrepagoResponse response = await _agendasTarjetasManager.FinalizarOperacionAltaTarjetaPrepago(finalizarRequest);

                // A null response and a response flagged as an error both lead to the same error
                // screen in the else branch.
                if (response != null && !response.Error)
                {
                    // Traspaso takes priority over IsTransferenciaPeriodica if both are set.
                    if (InputParameter.IsTraspaso)
                    {
                        // For example, with IsTraspaso true and IsTransferenciaPeriodica also
                        // true, this branch runs and passes both the selected account and card;
                        // NombreDocumento is carried as NombreJustificante.
                        AgendaTarjetasNuevaTarjetaConfirmacionListadoViewModelArgs viewModel = new()
                        {
                            AgendaTarjeta = InputParameter?.AgendaTarjeta,
                            Justificante = response.Justificante,
                            NombreJustificante = response.NombreDocumento,
                            cuentaSeleccionada = InputParameter.cuentaSeleccionada,
                            TarjetaSeleccionada = InputParameter.TarjetaSeleccionada
                        };

                        await _navigationService.Navigate<AgendaTarjetasNuevaTarjetaConfirmacionListadoViewModel, AgendaTarjetasNuevaTarjetaConfirmacionListadoViewModelArgs>(viewModel);
                    }
                    else if (InputParameter.IsTransferenciaPeriodica)
                    {
                        // The periodic-transfer confirmation gets the selected account but not the
                        // selected card.
                        AgendaTarjetasNuevaTarjetaConfirmacionTransferenciaViewModelArgs viewModel = new()
                        {
                            AgendaTarjeta = InputParameter?.AgendaTarjeta,
                            Justificante = response.Justificante,
                            NombreJustificante = response.NombreDocumento,
                            cuentaSeleccionada = InputParameter.cuentaSeleccionada
                        };

                        await _navigationService.Navigate<AgendaTarjetasNuevaTarjetaConfirmacionTransferenciaViewModel, AgendaTarjetasNuevaTarjetaConfirmacionTransferenciaViewModelArgs>(viewModel);
                    }
                    else
                    {
                        // With neither flag set, only the agenda card and the receipt data are
                        // passed on.
                        AgendaTarjetasNuevaTarjetaConfirmacionViewModelArgs viewModel = new()
                        {
                            AgendaTarjeta = InputParameter?.AgendaTarjeta,
                            Justificante = response.Justificante,
                            NombreJustificante = response.NombreDocumento
                        };

                        await _navigationService.Navigate<AgendaTarjetasNuevaTarjetaConfirmacionViewModel, AgendaTarjetasNuevaTarjetaConfirmacionViewModelArgs>(viewModel);
                    }
                }
                else
                {
                    // Built the same way as the error arguments in InicializarOperacion, from the
                    // input card's holder name and number.
                    AgendaTarjetasNuevaTarjetaErrorViewModelArgs viewModel = new()
                    {
                        TitularTarjeta = InputParameter?.AgendaTarjeta.Nombre,
                        NumeroTarjeta = InputParameter?.AgendaTarjeta.NumeroTarjeta
                    };

                    await _navigationService.Navigate<AgendaTarjetasNuevaTarjetaErrorViewModel, AgendaTarjetasNuevaTarjetaErrorViewModelArgs>(viewModel);
                }
            }
            catch (Exception ex)
            {

                // Exceptions from the finish call or from navigation end here with false, so
                // ExecuteFirmarCommand never sees them.
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                // Clears the busy flag set by the signing command, even on failure.
                IsBusy = false;
            }
        }

        #endregion

        #region VisualizarClaveFirmaCommand
        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                // Created lazily on first read and reused after that.
                visualizarClaveFirmaCommand = visualizarClaveFirmaCommand ?? new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
                return visualizarClaveFirmaCommand;
            }
        }

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Each execution flips the flag, so two taps restore the previous state. It starts
            // false, and SetProperty raises change notification for bindings.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }
        #endregion visualizarClaveFirmaCommand

        #region VisualizarClaveSMSCommand
        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                // Created lazily like the signature-key toggle command above.
                visualizarClaveSMSCommand = visualizarClaveSMSCommand ?? new MvxCommand(ExecuteVisualizarClaveSMSCommand);
                return visualizarClaveSMSCommand;
            }
        }

        private void ExecuteVisualizarClaveSMSCommand()
        {
            // Works the same way as the signature-key toggle, but for the SMS key flag.
            ClaveSMSVisible = !ClaveSMSVisible;
        }
        #endregion VisualizarClaveSMSCommand

        #region Propiedades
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

        #region ReenviarSMSCommand
        private IMvxAsyncCommand? _reenviarSMSCommand;
        /// <summary>
        /// The final false is allowConcurrentExecutions, so a resend already in progress blocks a
        /// second one.
        /// </summary>
        public IMvxAsyncCommand ReenviarSMSCommand =>
            _reenviarSMSCommand ??= new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteReenviarSMSCommand();
                },
                () =>
                {
                    return CanExecuteReenviarSMSCommand();
                }, false
            );

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // Short pause before resending the SMS, after IsBusy is set.
                await Task.Delay(100);
                // The signature control performs the actual resend; any exception it raises is
                // passed to HandleTalvotixError with false.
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


        private bool CanExecuteReenviarSMSCommand()
        {

            // Always true, so the only limit on resending is the non-concurrent execution setting
            // of the command.
            return true;
        }
        #endregion ReenviarSMSCommand

        /// <summary>
        /// IsNonReturnableCheckpoint is always true here, so back always asks for cancel
        /// confirmation.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            if (IsNonReturnableCheckpoint)
            {
                await OnCancelRequested();
            }
            else
            {
                // Runs only if a subclass overrides IsNonReturnableCheckpoint to false. In that
                // case the server is notified and only this screen closes, with no confirmation
                // prompt.
                await NotificarCancelacionFirma();
                await _navigationService.Close(this);
            }
        }

        /// <summary>
        /// Only after the user confirms is the server told about the cancellation and the whole
        /// wizard closed; declining returns false and keeps the screen.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            // The four shared texts are the message, title, yes label and no label of the
            // confirmation prompt, in that order.
            if (await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")))
            {
                // The notice is awaited before the wizard closes. If it throws, the exception
                // propagates out of this method and the wizard stays open.
                await NotificarCancelacionFirma();
                // The result of the presentation change is returned to the caller as the outcome
                // of the cancellation.
                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            return false;
        }

        /// <summary>
        /// Finishes the server operation with the manual-cancel error code; skipped when no
        /// operation id exists, e.g. if the start failed.
        /// </summary>
        private async Task NotificarCancelacionFirma()
        {
            // Firma?. means that with no signature control, for example after a failed or
            // non-prepaid start, nothing is sent; an id that is empty or only whitespace is
            // skipped too.
            if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
            {
                // Only the cancel code and the operation id are set; the other finish fields keep
                // their defaults.
                OperacionFirmaFinalizar operacionFirmaFinalizar = new OperacionFirmaFinalizar()
                {
                    ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                    OperacionId = Firma.IdOperacion
                };
                // The same finish endpoint as a completed signature is used; the response is not
                // inspected.
                await _agendasTarjetasManager.FinalizarOperacionAltaTarjetaPrepago(operacionFirmaFinalizar.ToServiceRequest());
            }
        }
    }
}
