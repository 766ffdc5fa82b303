/*
 * Runs the signature step of a card phone top-up. Initialize asks the top-up manager to start the
 * operation, then either opens the error screen or builds a FirmaIdentidadViewModel for the view
 * to bind to. That sub view model is given this class's Firmar and ReenviarSMS commands, so
 * signing goes through ExecuteFirmarCommand. It finishes the operation on the server using the id
 * kept in responseIniciarFirma, so InicializarOperacion must complete before either finalize path
 * runs. An accepted signature clears cached private data and opens the confirmation screen, and
 * any other state opens the error screen. Analytics are tracked at the signature step, on success
 * and on error.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// IdOperacion selects the operation to start and is forwarded to the confirmation screen. The
    /// inherited Flat must be non-null, because RegistrarFirmaFlat writes into it without a null
    /// check.
    /// </summary>
    public class RecargarTelefonoFirmaViewModelArgs : BaseViewModelArgs
    {
        public TarjetasItemViewModel TarjetaOrigen { get; set; }
        public Guid IdOperacion { get; set; }
        public string NombreContacto { get; set; }
        public string NumeroContacto { get; set; }
        public string NombreOperadora { get; set; }
        public AmountViewModel Importe { get; set; }
    }

    public class RecargarTelefonoFirmaViewModel : BaseReturnableWizardViewModel<RecargarTelefonoFirmaViewModelArgs>
    {
        /// <summary>
        /// Set by InicializarOperacion. Both the success and the failure finalize requests read its
        /// IdOperacion, so it must hold a response before signing.
        /// </summary>
        private IniciarOperacionResponse responseIniciarFirma;
        /// <summary>
        /// Stays null if starting the operation failed or returned an error.
        /// CanExecuteFirmarCommand relies on that.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        /// <summary>
        /// These two flags are toggled by the two visualizar commands and are only read through
        /// their bound properties.
        /// </summary>
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        private IMvxAsyncCommand reenviarSMSCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public RecargarTelefonoFirmaViewModel()
        {
        }

        #region Init

        /// <summary>
        /// Failures while starting the operation or tracking are passed to HandleTalvotixError with
        /// its flag set to true. The Firmar and resend handlers pass false.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await InicializarOperacion();
                // The signature-step event is tracked even when InicializarOperacion took the
                // error branch, because that branch navigates without throwing.
                RegistrarFirmaFlat();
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

        #endregion Init

        #region ViewModelProperties

        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }

        /// <summary>
        /// Can-execute delegates to Firma, so the command reports false while Firma is still null.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??=
            new MvxAsyncCommand(async () => await ExecuteFirmarCommand(),
            CanExecuteFirmarCommand);

        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ??=
            new MvxCommand(ExecuteVisualizarClaveFirmaCommand);

        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ??=
            new MvxCommand(ExecuteVisualizarClaveSMSCommand);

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

        public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ??=
            new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand());

        #endregion ViewModelProperties

        #region Commands

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // A null result ends the command with no server call; only the finally block runs.
                OperacionFirmaFinalizar response = await Firma.Firmar();

                if (response != null)
                {
                    await OnFinalizarFirmarOk(response);
                }
            }
            catch (FirmaIdentidadException firmaException)
            {
                // A signing failure still finalizes the operation on the server, carrying the
                // error code, error text, second factor and token from the exception. The server
                // call is handed to Firma.OnFinalizarFirmarError as a callback, together with the
                // screen title.
                var _tarjetaManager = Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilManager>();
                FinalizarOperacionRequest request = new FinalizarOperacionRequest
                {
                    ErrorCode = firmaException.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = firmaException.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = firmaException.OperacionFirmaFinalizar.SegundoFactor,
                    Token = firmaException.OperacionFirmaFinalizar.FirmaToken
                };

                await Firma.OnFinalizarFirmarError(
                        async () => await _tarjetaManager.FinalizarOperacionRecargaMovilTarjeta(request),
                        Title);
            }
            catch (Exception ex)
            {
                // Any other failure is first shown through HandleTalvotixError and then tracked as
                // an analytics error.
                await HandleTalvotixError(ex, false);
                RegistrarErrorFlat(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // Returns false while Firma is null. Otherwise the sub view model decides.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // IsBusy is raised and 100 ms pass before the resend call is made.
                await Task.Delay(100);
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

        #endregion Commands

        #region Methods

        /// <summary>
        /// Builds the start request from the wizard's IdOperacion and stores the response for the
        /// later finalize calls. A null response would throw at the Error check, and Initialize
        /// would catch it.
        /// </summary>
        public async Task InicializarOperacion()
        {
            IniciarOperacionRecargaMovilTarjetaRequest request = new IniciarOperacionRecargaMovilTarjetaRequest
            {
                IdOperacion = InputParameter.IdOperacion
            };

            var _tarjetaManager = Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilManager>();
            responseIniciarFirma = await _tarjetaManager.IniciarOperacionRecargaMovilTarjeta(request);

            if (responseIniciarFirma.Error)
            {
                // When the server reports an error, its message goes to the error screen. Firma
                // stays null, so signing remains disabled here.
                await _navigationService.Navigate<RecargarTelefonoErrorViewModel, RecargarTelefonoErrorViewModelArgs>(new RecargarTelefonoErrorViewModelArgs()
                {
                    MensajeError = responseIniciarFirma.Mensaje,
                });
            }
            else
            {
                // Only the error flag, the message and the signing URL are passed on to the
                // signature component.
                OperacionFirmaIniciar operacionFirmaIniciar = new OperacionFirmaIniciar()
                {
                    Error = responseIniciarFirma.Error,
                    Mensaje = responseIniciarFirma.Mensaje,
                    UrlFirma = responseIniciarFirma.UrlFirma
                };
                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Assigned before InicializarFirma runs, so the sub view's sign and resend actions
                // call this view model's handlers.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;

                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Called by ExecuteFirmarCommand after a successful sign. Its own try/catch handles server
        /// and navigation failures, so they do not reach the caller's catch blocks.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var _tarjetaManager = Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilManager>();
                FinalizarOperacionRequest request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                var response = await _tarjetaManager.FinalizarOperacionRecargaMovilTarjeta(request);

                //borrar cache ficheros fisicos y ficheros temporales para que cuando se vaya a hacer una nueva recarga se ofrezca la última actualización
                if (response.EstadoFirma == EstadoFirmaRecargaMovil.Aceptada)
                {
                    // The cleanup runs before any navigation. If it throws, the catch below runs
                    // and the confirmation screen is never opened.
                    IFileService fileService = Mvx.IoCProvider.Resolve<IFileService>();
                    fileService.DeletePrivateData();
                    ICacheService cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
                    await cacheService.ClearPrivateData("contactos_agenda_movil.txt");

                    // IdOperacion is read without the null-conditional the other fields use, so
                    // InputParameter must be non-null at this point.
                    RecargarTelefonoConfirmacionViewModelArgs recargarTelefonoConfirmacionViewModelArgs = new RecargarTelefonoConfirmacionViewModelArgs
                    {
                        TarjetaOrigen = InputParameter?.TarjetaOrigen,
                        IdOperacion = InputParameter.IdOperacion,
                        NombreContacto = InputParameter?.NombreContacto,
                        NumeroContacto = InputParameter?.NumeroContacto,
                        NombreOperadora = InputParameter?.NombreOperadora,
                        Importe = InputParameter?.Importe,
                        Flat = InputParameter?.Flat
                    };

                    await _navigationService.Navigate<RecargarTelefonoConfirmacionViewModel, RecargarTelefonoConfirmacionViewModelArgs>(recargarTelefonoConfirmacionViewModelArgs);

                    // The success event is tracked only after the Navigate call has returned.
                    RegistrarOperacionOkFlat();
                }
                else
                {
                    // Any EstadoFirma other than Aceptada leads here with the server's message.
                    // The error screen shows that message only for card logins.
                    await _navigationService.Navigate<RecargarTelefonoErrorViewModel, RecargarTelefonoErrorViewModelArgs>(new RecargarTelefonoErrorViewModelArgs
                    {
                        MensajeError = response.Mensaje
                    });
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
                RegistrarErrorFlat(ex);
            }
        }

        #endregion Methods

        /// <summary>
        /// Returns null. This screen's analytics are sent by the three Registrar methods through
        /// TrackState.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarFirmaFlat()
        {
            PropiedadesFlat flat = InputParameter.Flat;
            // Stores the amount with two decimals in the current culture, so in en-US an
            // AmountValue of 1234.5 becomes "1,234.50". Because this writes into the shared Flat
            // object, the later success event reuses the same text. Importe must be non-null,
            // since only InputParameter is null-checked.
            flat.ProcessQuantity = $"{InputParameter?.Importe.AmountValue:N2}";

            // Tracks step 2, "en curso", with event number 2 tied to the transaction id.
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "recarga telefono", "2 firma", "", "", "")
                .WithProductType("tarjetas")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode("")
                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessStatus("en curso")
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(2, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        private void RegistrarOperacionOkFlat()
        {
            // Tracks step 3, "completado", with event number 13. The quantity is the one written
            // by RegistrarFirmaFlat.
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "recarga telefono", "3 operacion ok", "", "", "")
                .WithProductType("tarjetas")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode("")
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessStatus("completado")
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        private void RegistrarErrorFlat(Exception ex)
        {
            // The page content type is "error:" followed by the exception's type, and the
            // exception's message goes into the fourth subsection. No step, status, quantity or
            // event is sent.
            TrackState(new DataLayerBuilder()
                .WithPageContentType("error:" + DataLayerBuilder.GetErrorType(ex))
                .WithSubsections("tarjetas", "recarga telefono", "error", DataLayerBuilder.GetErrorMessage(ex), "", "")
                .WithProductType("tarjetas")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode("")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build());
        }
    }
}
