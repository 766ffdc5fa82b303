/*
 * Drives the signature step of a transfer from an account to a card, which follows one of two
 * backend paths: a credit-card path when the input carries an IdOperacion, or otherwise a
 * prepaid-card path built from the selected account, card and amount. Initialize starts the
 * operation through the transfers manager, stores its response and builds a
 * FirmaIdentidadViewModel with this class's sign and resend-SMS commands attached. Signing then
 * finalizes the same operation by its id and navigates to a confirmation or error screen according
 * to the signature state returned. Cancelling or going back asks for confirmation, reports a
 * manual cancellation for any started operation and returns to the root view. Each stage is also
 * reported to analytics whenever the input carries Flat data.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Services.Jaltatix.Tarjetas;
using MvvmCross;
using MvvmCross.Commands;
using System;

namespace TorteZa.Core.ViewModels
{
    public class TraspasosTarjetasDesdeCuentaFirmaViewModel : BaseReturnableWizardViewModel<TraspasosTarjetasDesdeCuentaFirmaViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public TraspasosTarjetasDesdeCuentaFirmaViewModel() : base()
        {
        }

        /// <summary>
        /// InicializarOperacion fills only one of these two responses, matching the path chosen by
        /// InputParameter.IdOperacion. Later code uses _responseIniciarCredito != null to pick the
        /// credit path and otherwise reads the prepaid response, so that test and the IdOperacion
        /// test must keep agreeing.
        /// </summary>
        IniciarOperacionCuentaToTarjetaCreditoResponse _responseIniciarCredito;
        IniciarOperacionCuentaToTarjetaPrepagoResponse _responseIniciarPrepago;

        /// <summary>
        /// Starts the operation on the backend and prepares the signature. Any exception goes to
        /// HandleTalvotixError, and IsBusy is always cleared afterwards.
        /// </summary>
        public override async System.Threading.Tasks.Task Initialize()
        {
            await base.Initialize();
            try
            {
                // The title and the step-5 analytics are set before the backend call, so they are
                // in place even when starting the operation fails.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                RegistrarFirma();
                await InicializarOperacion();
            }
            catch (Exception ex)
            {
                // Initialize passes true as the second argument to HandleTalvotixError, while the
                // command handlers below pass false.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Stays null until InicializarOperacion gets a start response without Error; while it is
        /// null, CanExecuteFirmarCommand returns false.
        /// </summary>
        FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => this.SetProperty(ref _firma, value);
        }

        IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // Created lazily on first read and reused afterwards, so the instance handed to
                // Firma in InicializarOperacion is the same one this property keeps returning.
                _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand);
                return _firmarCommand;
            }
        }

        private async System.Threading.Tasks.Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // A null result ends the command without any backend call. A
                // FirmaIdentidadException is handled below by still finalizing the operation.
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();

                if (operacionFirmaFinalizar != null)
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
            }
            catch (FirmaIdentidadException fie)
            {
                var _tarjetasTraspasosManager = Mvx.IoCProvider.Resolve<JaltatixManagers.Tarjetas.ITarjetasTraspasosManager>();
                // The failed signature is still reported to the backend. The exception's
                // OperacionFirmaFinalizar supplies the error code, text, second factor and token,
                // and OperacionId comes from whichever start response was stored.
                FinalizarOperacionRequest request = new FinalizarOperacionRequest()
                {
                    ErrorCode = fie.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = fie.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = _responseIniciarCredito != null ? _responseIniciarCredito.IdOperacion : _responseIniciarPrepago.IdOperacion,
                    SegundoFactor = fie.OperacionFirmaFinalizar.SegundoFactor,
                    Token = fie.OperacionFirmaFinalizar.FirmaToken
                };

                // The finalize call is wrapped in a lambda, so Firma.OnFinalizarFirmarError
                // decides when to invoke it. The credit or prepaid endpoint is chosen by the same
                // IdOperacion test used when the operation was started.
                if (InputParameter?.IdOperacion != null)
                    await Firma.OnFinalizarFirmarError(async () => await _tarjetasTraspasosManager.FinalizarTraspasoCuentaToTarjetaCredito(request), Title);
                else
                    await Firma.OnFinalizarFirmarError(async () => await _tarjetasTraspasosManager.FinalizarTraspasoCuentaToTarjetaPrepago(request), Title);

                // The error analytics are recorded only after Firma has handled the failure.
                RegistrarFirmaError(fie);
            }
            catch (Exception ex)
            {
                // Other exceptions from Firmar are shown through HandleTalvotixError and logged
                // through the exception overload. OnFinalizarFirmarOk catches its own errors, so
                // those do not arrive here.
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
            // Keeps the sign command disabled until Firma exists and reports that it can sign.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async System.Threading.Tasks.Task InicializarOperacion()
        {
            var _tarjetasTraspasosManager = Mvx.IoCProvider.Resolve<JaltatixManagers.Tarjetas.ITarjetasTraspasosManager>();

            // A present IdOperacion selects the credit path, which sends only that id. Otherwise
            // the prepaid request is assembled from the selected account, card, amount, user name
            // and the card's EsPrepagoPropia flag.
            if (InputParameter?.IdOperacion != null)
            {
                _responseIniciarCredito = await _tarjetasTraspasosManager.IniciarOperacionCuentaToTarjetaCredito(new IniciarOperacionCuentaToTarjetaCreditoRequest()
                {
                    IdOperacion = InputParameter.IdOperacion.Value
                });
            }
            else
            {
                _responseIniciarPrepago = await _tarjetasTraspasosManager.IniciarOperacionCuentaToTarjetaPrepago(new IniciarOperacionCuentaToTarjetaPrepagoRequest()
                {
                    CuentaOrigen = GetCuentaOrigen(),
                    Importe = Convert.ToDecimal(InputParameter?.Importe.Amount),
                    NombreCreador = App.Usuario.NombreCompleto,
                    TarjetaPrepagoDestino = GetTarjetaPrepago(),
                    EsPrepagoPropia = InputParameter.TarjetaSeleccionada.EsPrepagoPropia
                });
            }

            // A start response flagged Error sends the user to the error screen with its Mensaje.
            // The method returns before Firma is created, which leaves the sign command disabled.
            if ((_responseIniciarCredito != null && _responseIniciarCredito.Error) || (_responseIniciarPrepago != null && _responseIniciarPrepago.Error))
            {
                // If both flags were set, only the credit message would be used; under normal flow
                // only one response exists.
                var mensaje = _responseIniciarCredito != null && _responseIniciarCredito.Error ? _responseIniciarCredito.Mensaje : _responseIniciarPrepago.Mensaje;
                await _navigationService.Navigate<TraspasosTarjetasDesdeCuentaErrorViewModel, TraspasosTarjetasDesdeCuentaErrorViewModelArgs>
                (new TraspasosTarjetasDesdeCuentaErrorViewModelArgs()
                {
                    MensajeError = mensaje
                });
                // The string overload logs the backend message before the method returns.
                RegistrarFirmaError(mensaje);
                return;
            }

            // Because the error case has already returned, Error is false here. The object carries
            // Mensaje and UrlFirma from the stored start response into the signature view model.
            OperacionFirmaIniciar operacionFirmaIniciar = new OperacionFirmaIniciar
            {
                Error = _responseIniciarCredito != null ? _responseIniciarCredito.Error : _responseIniciarPrepago.Error,
                Mensaje = _responseIniciarCredito != null ? _responseIniciarCredito.Mensaje : _responseIniciarPrepago.Mensaje,
                UrlFirma = _responseIniciarCredito != null ? _responseIniciarCredito.UrlFirma : _responseIniciarPrepago.UrlFirma
            };

            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // Firma receives this class's commands, so signing and resending from the signature
            // view run ExecuteFirmarCommand and ExecuteReenviarSMSCommand here.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;

            // The signature is initialized only after both commands have been attached.
            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Called from ExecuteFirmarCommand after Firmar returns a result. It finalizes the
        /// operation, routes the user by the returned EstadoFirma and clears IsBusy itself, so a
        /// direct caller of this public method also ends the busy state.
        /// </summary>
        public async System.Threading.Tasks.Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var _tarjetasTraspasosManager = Mvx.IoCProvider.Resolve<JaltatixManagers.Tarjetas.ITarjetasTraspasosManager>();

                FinalizarOperacionRequest request = new FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = _responseIniciarCredito != null ? _responseIniciarCredito.IdOperacion : _responseIniciarPrepago.IdOperacion,
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                FinalizarOperacionCuentaToTarjetaCreditoResponse responseCredito = null;
                FinalizarOperacionCuentaToTarjetaPrepagoResponse responsePrepago = null;
                bool firmado = false;


                if (InputParameter?.IdOperacion != null)
                {
                    responseCredito = await _tarjetasTraspasosManager.FinalizarTraspasoCuentaToTarjetaCredito(request);
                    // Only an EstadoFirma equal to FirmaConstants.EstadoFirmaOk counts as signed;
                    // any other value takes the error branch.
                    firmado = responseCredito.EstadoFirma == FirmaConstants.EstadoFirmaOk;
                }
                else
                {
                    responsePrepago = await _tarjetasTraspasosManager.FinalizarTraspasoCuentaToTarjetaPrepago(request);
                    firmado = responsePrepago.EstadoFirma == FirmaConstants.EstadoFirmaOk;
                }

                if (firmado)
                {
                    // Private data is deleted through IFileService before navigating, and this
                    // happens only after a successful signature.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                    var tarjetasTraspasosConfirmacionViewModelArgs = new TraspasosTarjetasDesdeCuentaConfirmacionViewModelArgs
                    {
                        CuentaSeleccionada = InputParameter?.CuentaSeleccionada,
                        TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                        Importe = InputParameter?.Importe,
                        IdOperacion = _responseIniciarCredito != null ? new Guid(_responseIniciarCredito.IdOperacion) : new Guid(_responseIniciarPrepago.IdOperacion),
                        Concepto = InputParameter?.Concepto,
                        Flat = InputParameter?.Flat
                    };

                    // Comision is copied only on the credit path.
                    if (InputParameter?.IdOperacion != null)
                    {
                        tarjetasTraspasosConfirmacionViewModelArgs.Comision = InputParameter?.Comision;
                    }

                    await _navigationService.Navigate<TraspasosTarjetasDesdeCuentaConfirmacionViewModel, TraspasosTarjetasDesdeCuentaConfirmacionViewModelArgs>(tarjetasTraspasosConfirmacionViewModelArgs);

                    // The success analytics are sent after the navigation to confirmation has
                    // completed.
                    RegistrarFirmaOk();
                }
                else
                {
                    // Both the message and the title come from the finalize response, not the
                    // start response. A set _responseIniciarCredito means the credit finalize ran,
                    // so responseCredito is the non-null response here.
                    var mensaje = _responseIniciarCredito != null ? responseCredito.Mensaje : responsePrepago.Mensaje;

                    var titulo = _responseIniciarCredito != null ? responseCredito.Titulo : responsePrepago.Titulo;

                    await _navigationService.Navigate<TraspasosTarjetasDesdeCuentaErrorViewModel, TraspasosTarjetasDesdeCuentaErrorViewModelArgs>
                    (new TraspasosTarjetasDesdeCuentaErrorViewModelArgs()
                    {
                        MensajeError = mensaje,
                        Titulo = titulo
                    });

                    RegistrarFirmaError(mensaje);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
                RegistrarFirmaError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Both visibility commands are created lazily and reused. Each one only flips its own
        /// flag.
        /// </summary>
        IMvxCommand visualizarClaveFirmaCommand;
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
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        IMvxCommand visualizarClaveSMSCommand;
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

        /// <summary>
        /// These flags are toggled by the commands above. SetProperty raises a change notification
        /// only when the value actually changes.
        /// </summary>
        bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => this.SetProperty(ref claveFirmaVisible, value);
        }

        bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => this.SetProperty(ref claveSMSVisible, value);
        }

        IMvxAsyncCommand _reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                // CanExecuteReenviarSMSCommand always returns true, so this command is never
                // disabled by its own check.
                _reenviarSMSCommand = _reenviarSMSCommand ?? new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(), CanExecuteReenviarSMSCommand);
                return _reenviarSMSCommand;
            }
        }

        /// <summary>
        /// Sets IsBusy, waits 100 ms and then asks Firma to resend the SMS.
        /// </summary>
        private async System.Threading.Tasks.Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                await System.Threading.Tasks.Task.Delay(100);

                await Firma.ReenviarSMS();

            }
            catch (Exception ex)
            {
                // Resend failures are shown through HandleTalvotixError but, unlike signing
                // failures, are not sent to analytics.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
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

        /// <summary>
        /// Maps the selected card into the prepaid request. Null-conditional access gives a null
        /// Nombre and Pan instead of throwing when no card is selected.
        /// </summary>
        private TarjetaPrepago GetTarjetaPrepago()
        {
            return new TarjetaPrepago
            {
                Nombre = InputParameter?.TarjetaSeleccionada?.Nombre,
                Pan = InputParameter?.TarjetaSeleccionada?.Numero
            };
        }

        /// <summary>
        /// Maps the selected account's number and alias into the prepaid request. A missing account
        /// gives null fields.
        /// </summary>
        private Cuenta GetCuentaOrigen()
        {
            return new Cuenta
            {
                Ccc = InputParameter?.CuentaSeleccionada?.NumCuenta,
                Nombre = InputParameter?.CuentaSeleccionada?.Alias
            };
        }

        /// <summary>
        /// Back navigation goes through the same confirmation and cancellation as an explicit
        /// cancel request, and the bool result is discarded.
        /// </summary>
        public override async System.Threading.Tasks.Task OnBackNavigation()
        {
            await OnCancelRequested();
        }

        public override async System.Threading.Tasks.Task<bool> OnCancelRequested()
        {
            // Nothing happens and false is returned unless the user confirms the dialog.
            if (await _navigationService.ShowConfirmationDialogAsync(
                    GetLocalizedSharedText("WizardCancelMessage"),
                    GetLocalizedSharedText("WizardCancelTitle"),
                    GetLocalizedSharedText("WizardCancelYes"),
                    GetLocalizedSharedText("WizardCancelNo")
                ))
            {
                // A cancellation is reported only for an operation that actually started with a
                // non-blank IdOperacion, using ErrorFirmaCanceladaManualmente as the error code.
                if (!string.IsNullOrWhiteSpace(_responseIniciarCredito?.IdOperacion) || !string.IsNullOrWhiteSpace(_responseIniciarPrepago?.IdOperacion))
                {
                    try
                    {
                        var request = new FinalizarOperacionRequest()
                        {
                            ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                            OperacionId = _responseIniciarCredito != null ? _responseIniciarCredito.IdOperacion : _responseIniciarPrepago.IdOperacion
                        };

                        // This call goes through ITarjetasTraspasosService instead of the manager
                        // used elsewhere. The empty catch swallows any failure, so the user still
                        // reaches the root view.
                        ITarjetasTraspasosService service = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();

                        if (InputParameter?.IdOperacion != null)
                            await service.FinalizarTraspasoCuentaToTarjetaCredito(request);
                        else
                            await service.FinalizarTraspasoCuentaToTarjetaPrepago(request);
                    }
                    catch { }
                }

                // Returns whatever ChangePresentation reports for the non-animated jump to the
                // root view.
                return await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }

            return false;
        }

        public override System.Collections.Generic.Dictionary<string, string> GenerarDataLayer()
        {
            // Returns null; this step sends its analytics through the Registrar methods below
            // instead.
            return null;
        }

        /// <summary>
        /// Records the signature as step 5 with status "en curso" and event 5. Like the other
        /// Registrar methods, it does nothing when InputParameter.Flat is null.
        /// </summary>
        private void RegistrarFirma()
        {
            if (InputParameter?.Flat != null)
                TrackState(new DataLayerBuilder()
                    .WithSubsections("tarjetas", InputParameter?.Flat?.ProcessName, "5 firma", "", "", "")
                    .WithProductName(InputParameter?.Flat?.ProductName).WithProductType("tarjetas").WithProductArea("particulares")
                    .WithTransactionID(InputParameter?.Flat?.TransactionId).WithProcessStep("5").WithProcessType("operativa cliente").WithProcessName(InputParameter?.Flat?.ProcessName)
                    .WithProcessStatus("en curso").WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity).WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithEvent(5, InputParameter?.Flat?.TransactionId)
                    .Build());
        }

        /// <summary>
        /// DataLayerBuilder derives the error type and the error message from the exception. For
        /// errors, no process step, status, quantity or event is sent.
        /// </summary>
        private void RegistrarFirmaError(Exception ex)
        {
            if (InputParameter?.Flat != null)
                TrackState(new DataLayerBuilder()
                    .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(ex))
                    .WithSubsections("tarjetas", InputParameter?.Flat?.ProcessName, "error", DataLayerBuilder.GetErrorMessage(ex), "", "")
                    .WithProductName(InputParameter?.Flat?.ProductName).WithProductType("tarjetas").WithProductArea("particulares")
                    .WithTransactionID(InputParameter?.Flat?.TransactionId).WithProcessType("operativa cliente").WithProcessName(InputParameter?.Flat?.ProcessName)
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .Build());
        }

        /// <summary>
        /// Used for backend messages: the raw text goes into both the content type and the
        /// subsection, so a null message gives "error:".
        /// </summary>
        private void RegistrarFirmaError(string error)
        {
            if (InputParameter?.Flat != null)
                TrackState(new DataLayerBuilder()
                    .WithPageContentType("error:" + error)
                    .WithSubsections("tarjetas", InputParameter?.Flat?.ProcessName, "error", error, "", "")
                    .WithProductName(InputParameter?.Flat?.ProductName).WithProductType("tarjetas").WithProductArea("particulares")
                    .WithTransactionID(InputParameter?.Flat?.TransactionId).WithProcessType("operativa cliente").WithProcessName(InputParameter?.Flat?.ProcessName)
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .Build());
        }

        /// <summary>
        /// Records step 6 with status "completado" and event 13, and is called only after a
        /// confirmed signature.
        /// </summary>
        private void RegistrarFirmaOk()
        {
            if (InputParameter?.Flat != null)
                TrackState(new DataLayerBuilder()
                    .WithSubsections("tarjetas", InputParameter?.Flat?.ProcessName, "6 operacion ok", "", "", "")
                    .WithProductName(InputParameter?.Flat?.ProductName).WithProductType("tarjetas").WithProductArea("particulares")
                    .WithTransactionID(InputParameter?.Flat?.TransactionId).WithProcessStep("6").WithProcessType("operativa cliente").WithProcessName(InputParameter?.Flat?.ProcessName)
                    .WithProcessStatus("completado").WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity).WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithEvent(13, InputParameter?.Flat?.TransactionId)
                    .Build());
        }
    }
}
