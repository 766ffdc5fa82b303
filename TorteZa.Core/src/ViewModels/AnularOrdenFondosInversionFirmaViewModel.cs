/*
 * Runs the signing step of cancelling a fund order. On initialization it starts a cancellation
 * that matches the order's operation type and keeps the response in responseIniciar. It then
 * builds a FirmaIdentidadViewModel that is wired to this class's FirmarCommand. When the user
 * signs, the signature result goes to the matching finalize call under the id returned by the
 * start call. On success it clears private data and opens the confirmation screen; on failure it
 * shows an alert, reports the failure through the signature component or goes home.
 * InicializarOperacion must complete before signing can work, and analytics events mark the
 * signing step, success and error.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using static TorteZa.Core.JaltatixManagers.FondosManager;

namespace TorteZa.Core.ViewModels
{
    public class AnularOrdenFondosInversionFirmaViewModel :
        BaseReturnableWizardViewModel<AnularOrdenFondosInversionFirmaViewModelArgs>
    {

        /// <summary>
        /// Set by InicializarOperacion. Its IdOperacion becomes the OperacionId of both finalize
        /// requests and the IdOperacionFirma passed to the confirmation screen. It is null when the
        /// start call returned nothing; in that case, and when it reports Error, Firma is never
        /// created.
        /// </summary>
        IniciarOperacionResponse responseIniciar;

        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        public AnularOrdenFondosInversionFirmaViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy stays true for the whole start call and is reset in finally, whether or
                // not the start call throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                await InicializarOperacion();


                // The "3 firma" analytics event is recorded only if InicializarOperacion did not
                // throw; a thrown error skips it and goes to HandleTalvotixError.
                RegistrarFirmaFlat();


            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }
        /// <summary>
        /// Created once on first access. The same instance is handed to Firma.FirmarCommand, so the
        /// signature component's button runs ExecuteFirmarCommand here, with
        /// CanExecuteFirmarCommand as its guard.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ??
                    (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(),
                    () => CanExecuteFirmarCommand()));
            }
        }
        /// <summary>
        /// A null result from Firma.Firmar means there is nothing to finalize, so nothing happens.
        /// A FirmaIdentidadException carries the signature's error code, text, second factor and
        /// token, which are sent to the finalize call for the order type. Any other exception goes
        /// to HandleTalvotixError without navigating back.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }

            }
            catch (FirmaIdentidadException fex)
            {
                {
                    _log.LogDebug("Error firmando " + fex.Message);

                    var _fondosManager = IoCProvider.Resolve<IFondosManager>();

                    // Like the success path, this request uses the id returned when the
                    // cancellation was started.
                    var request = new FinalizarOperacionRequest
                    {
                        ErrorCode = fex.OperacionFirmaFinalizar.ErrorCode,
                        ErrorText = fex.OperacionFirmaFinalizar.ErrorText,
                        OperacionId = responseIniciar.IdOperacion.ToString(),
                        SegundoFactor = fex.OperacionFirmaFinalizar.SegundoFactor,
                        Token = fex.OperacionFirmaFinalizar.FirmaToken
                    };



                    // Unlike the success path, this uses null-conditionals. A missing Fondo or an
                    // operation type outside the four cases reaches default, so no finalize call
                    // is made and only the error analytics event is recorded.
                    switch (InputParameter?.Fondo?.TipoOperacion)
                    {
                        case TipoOperacionFondos.Compra:
                            // The finalize call is passed as a delegate, so
                            // Firma.OnFinalizarFirmarError decides when it runs and how its
                            // outcome is shown, with Title as the context.
                            await Firma.OnFinalizarFirmarError(async () => await _fondosManager.FinalizarAnulacionCompraFondo(request), Title);
                            break;
                        case TipoOperacionFondos.Venta:
                            await Firma.OnFinalizarFirmarError(async () => await _fondosManager.FinalizarAnulacionVentaFondo(request), Title);
                            break;
                        case TipoOperacionFondos.Traspaso:
                            await Firma.OnFinalizarFirmarError(async () => await _fondosManager.FinalizarAnulacionTraspasoFondo(request), Title);
                            break;
                        case TipoOperacionFondos.TraspasoExterno:
                            await Firma.OnFinalizarFirmarError(async () => await _fondosManager.FinalizarAnulacionTraspasoExternoFondo(request), Title);
                            break;
                        default:
                            break;
                    }



                }

                // Runs after the switch for every FirmaIdentidadException, whichever case was
                // taken.
                RegistrarFirmaErrorFlat(fex);
                return;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Returns false until InicializarOperacion has created Firma. The button therefore does
        /// nothing while the start call is pending or after it failed.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }
        /// <summary>
        /// Each case sends the order's IdOperacion and the user's full name. A sale also sends
        /// TipoReembolso, a transfer sends TipoTraspaso, and an external transfer sends
        /// TipoTraspasoExterno in the request's TipoTraspaso field.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var fondosManager = IoCProvider.Resolve<IFondosManager>();

            // Cleared first so a repeated call cannot keep an old id. An operation type outside
            // the four cases leaves it null, which is then handled as a failure with the generic
            // message.
            responseIniciar = null;

            switch (InputParameter.Fondo.TipoOperacion)
            {
                case TipoOperacionFondos.Compra:
                    responseIniciar = await fondosManager.IniciarAnulacionCompraFondo(new IniciarAnulacionCompraFondoRequest()
                    {
                        IdOperacion = InputParameter.IdOperacion,
                        NombreCreador = App.Usuario.NombreCompleto
                    });
                    break;

                case TipoOperacionFondos.Venta:
                    responseIniciar = await fondosManager.IniciarAnulacionVentaFondo(new IniciarAnulacionVentaFondoRequest()
                    {
                        IdOperacion = InputParameter.IdOperacion,
                        NombreCreador = App.Usuario.NombreCompleto,
                        TipoReembolso = InputParameter.Fondo.TipoReembolso
                    });
                    break;
                case TipoOperacionFondos.Traspaso:
                    responseIniciar = await fondosManager.IniciarAnulacionTraspasoFondo(new IniciarAnulacionTraspasoFondoRequest()
                    {
                        IdOperacion = InputParameter.IdOperacion,
                        NombreCreador = App.Usuario.NombreCompleto,
                        TipoTraspaso = InputParameter.Fondo.TipoTraspaso
                    });
                    break;
                case TipoOperacionFondos.TraspasoExterno:
                    responseIniciar = await fondosManager.IniciarAnulacionTraspasoExternoFondo(new IniciarAnulacionTraspasoExternoFondoRequest()
                    {
                        IdOperacion = InputParameter.IdOperacion,
                        NombreCreador = App.Usuario.NombreCompleto,
                        TipoTraspaso = InputParameter.Fondo.TipoTraspasoExterno
                    });
                    break;

            }

            // A null response shows the localized generic signature error, while a response
            // flagged Error shows the server's Mensaje. Either way the user is then sent to
            // HomeResumenViewModel. The method returns normally, so Initialize still records the
            // step 3 analytics event.
            if (responseIniciar == null || responseIniciar.Error)
            {
                //Levantamos un error e informamos al usuario
                string message = string.Empty;
                if (responseIniciar == null)
                {
                    message = GetLocalizedSharedText("MensajeFirmaError");
                }
                else
                {
                    message = responseIniciar?.Mensaje;
                }
                await _navigationService.ShowAlertDialogAsync(message, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));

                await _navigationService.Navigate<HomeResumenViewModel>();

            }
            else
            {
                // Only Error, Mensaje and UrlFirma go to the signature component; the operation id
                // stays in responseIniciar for the finalize calls.
                var operacionInfo = new Models.Jaltatix.OperacionFirmaIniciar
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma,
                };

                Firma = FirmaIdentidadViewModel.GetInstance(operacionInfo, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));

                // The command is assigned before InicializarFirma, so the component has its action
                // ready as soon as it is initialized.
                Firma.FirmarCommand = FirmarCommand;

                await Firma.InicializarFirma();
            }
        }
        /// <summary>
        /// Builds one finalize request from the signature result and the start id, then calls the
        /// finalize method for the order type. Purchase, sale and transfer return
        /// FinalizarAnulacionFondoResponse, which must report EstadoFirmaSPA.OK. An external
        /// transfer returns its own response type, which must report EstadoFirmaFondos.Aceptada.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var _fondosManager = IoCProvider.Resolve<IFondosManager>();

                var requestFinalizar = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                FinalizarAnulacionFondoResponse response = null;
                // Only one of response or responseExterno is filled, depending on the case taken
                // below. An unknown type leaves both null and ends in the error branch.
                FinalizarAnulacionTraspasoExternoFondoResponse responseExterno = null;
                switch (InputParameter.Fondo.TipoOperacion)
                {
                    case TipoOperacionFondos.Compra:
                        response = await _fondosManager.FinalizarAnulacionCompraFondo(requestFinalizar);
                        break;

                    case TipoOperacionFondos.Venta:
                        response = await _fondosManager.FinalizarAnulacionVentaFondo(requestFinalizar);
                        break;
                    case TipoOperacionFondos.Traspaso:
                        response = await _fondosManager.FinalizarAnulacionTraspasoFondo(requestFinalizar);
                        break;
                    case TipoOperacionFondos.TraspasoExterno:
                        responseExterno = await _fondosManager.FinalizarAnulacionTraspasoExternoFondo(requestFinalizar);
                        break;

                }
                if ((response != null && response.EstadoFirma == EstadoFirmaSPA.OK)
                    || (responseExterno != null && responseExterno.EstadoFirma == EstadoFirmaFondos.Aceptada))
                {
                    RegistrarFirmaOkFlat();

                    IFileService fileService = IoCProvider.Resolve<IFileService>();

                    // Called only on the success path, after the OK analytics event and before
                    // navigating to the confirmation screen.
                    fileService.DeletePrivateData();

                    // IdOperacionFirma is built as a Guid from the start id. A value that cannot
                    // be converted throws here, and the catch below handles it. The other
                    // arguments are passed through from InputParameter.
                    _ = await _navigationService.Navigate<AnularOrdenFondosInversionConfirmacionViewModel, AnularOrdenFondosInversionConfirmacionViewModelArgs>(new AnularOrdenFondosInversionConfirmacionViewModelArgs
                    {
                        IdOperacionFirma = new Guid(responseIniciar.IdOperacion),
                        IdOperacion = InputParameter.IdOperacion,
                        TransactionID = InputParameter.TransactionID,
                        Fondo = InputParameter.Fondo
                    });
                }
                else
                {
                    //Levantamos un error e informamos al usuario
                    string message = string.Empty;
                    // The message comes only from response. For an external transfer response is
                    // always null, so a non-accepted external result shows the generic localized
                    // message.
                    if (response == null)
                    {
                        message = GetLocalizedSharedText("MensajeFirmaError");
                    }
                    else
                    {
                        message = response?.Mensaje;
                    }
                    await _navigationService.ShowAlertDialogAsync(message, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));

                    await _navigationService.Navigate<HomeResumenViewModel>();
                }

            }

            catch (Exception exh)
            {
                // The error handler runs first without navigating back, and the error analytics
                // event follows it.
                await HandleTalvotixError(exh, false);
                RegistrarFirmaErrorFlat(exh);
            }
        }

        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                return visualizarClaveFirmaCommand ??
                    (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
            }
        }

        /// <summary>
        /// Each run flips the flag. The setter uses SetProperty, so bound views are notified of the
        /// change.
        /// </summary>
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                return visualizarClaveSMSCommand ??
                    (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
            }
        }
        /// <summary>
        /// Same toggle as above, applied to the SMS code visibility.
        /// </summary>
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

        #region FlatData

        /// <summary>
        /// Records step 3 ("en curso") with event 3 and the order's TransactionID. The product code
        /// is the order id and the quantity is the amount formatted with N2.
        /// </summary>
        private void RegistrarFirmaFlat()
        {
            var data = new DataLayerBuilder()
                .WithSubsections("fondos", "anular orden", "3 firma", "", "", "")
                .WithProductType("fondos")
                .WithProductName(InputParameter?.Fondo?.NombreFondo)
                .WithProductCode(InputParameter?.IdOperacion.ToString())
                .WithTransactionID("")
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessName("anular orden")
                .WithProcessStatus("en curso")
                .WithProcessQuantity($"{InputParameter?.Fondo?.Importe:N2}")
                .WithProcessOrigin("")
                .WithEvent(3, InputParameter?.TransactionID)
                .Build();

            TrackState(data);
        }
        /// <summary>
        /// Records step 4 ("completado") with event 13. Unlike step 3, it fills TransactionID and
        /// formats Importe.AmountValue with N2.
        /// </summary>
        private void RegistrarFirmaOkFlat()
        {
            var data = new DataLayerBuilder()
                .WithSubsections("fondos", "anular orden", "4 operacion ok", "", "", "")
                .WithProductType("fondos")
                .WithProductName(InputParameter?.Fondo?.NombreFondo)
                .WithProductCode(InputParameter?.IdOperacion.ToString())
                .WithTransactionID(InputParameter?.TransactionID)
                .WithProcessStep("4")
                .WithProcessType("operativa cliente")
                .WithProcessName("anular orden")
                .WithProcessStatus("completado")
                .WithProcessQuantity($"{InputParameter?.Fondo?.Importe.AmountValue:N2}")
                .WithProcessOrigin("")
                .WithEvent(13, InputParameter?.TransactionID)
                .Build();

            TrackState(data);
        }
        /// <summary>
        /// Sets the page content type to "error:" followed by DataLayerBuilder.GetErrorType(ex) and
        /// puts the error message in the fourth subsection. No process step or event is set.
        /// </summary>
        private void RegistrarFirmaErrorFlat(Exception ex)
        {
            var data = new DataLayerBuilder()
                .WithPageContentType($"error:{DataLayerBuilder.GetErrorType(ex)}")
                .WithSubsections("fondos", "anular orden", "error", DataLayerBuilder.GetErrorMessage(ex), "", "")
                .WithProductType("fondos")
                .WithProductName(InputParameter?.Fondo?.NombreFondo)
                .WithProductCode(InputParameter?.IdOperacion.ToString())
                .WithTransactionID("")
                .WithProcessType("operativa cliente")
                .WithProcessName("anular orden")
                .Build();

            TrackState(data);
        }

        #endregion
    }
}
