/*
 * Runs the signature step of a BizumID consent acceptance. Initialize starts the operation through
 * the BizumID manager and keeps the start response. If that response reports no error, it builds a
 * signature component and binds that component's sign and SMS resend buttons back to this class's
 * commands. The sign command gets finish data from the component, then sends it with the stored
 * IdOperacion to finish the operation, and the returned state picks the confirmation or the error
 * screen. A FirmaIdentidadException instead builds the finish request from the exception's data
 * and hands that call to the component's error handler. IsBusy is raised around each asynchronous
 * step and cleared in a finally block.
 */
using TorteZa.Core.JaltatixManagers.BizumID;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{


    /// <summary>
    /// Data for the signature step; DatosCompartidos is sent as the accepted consents and
    /// NombreComercio is passed on to the result screens.
    /// </summary>
    public class BizumIDInicioSesionFirmaViewModelArgs
    {
        public string IdConexion { get; set; }
        public string IdConsentimiento { get; set; }
        /// <summary>
        /// Read through InputParameter?., so when there is no argument object the start request
        /// carries null consents instead of failing.
        /// </summary>
        public List<ConsentimientosAceptadosDto> DatosCompartidos { get; internal set; }
        /// <summary>
        /// Copied into the args of whichever result screen is reached, both error and confirmation.
        /// </summary>
        public string NombreComercio { get; internal set; }
    }

    /// <summary>
    /// Starts a consent acceptance operation, hosts the signature component and finishes the
    /// operation with the signature token.
    /// </summary>
    public class BizumIDInicioSesionFirmaViewModel : BaseReturnableWizardViewModel<BizumIDInicioSesionFirmaViewModelArgs>
    {
        /// <summary>
        /// Holds the start response, whose IdOperacion every finish request needs; it is set in
        /// InicializarOperacion.
        /// </summary>
        private IniciarOperacionResponse responseIniciar = null;
        /// <summary>
        /// Both flags are fixed to true for this screen, overriding the base wizard's values.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        public BizumIDInicioSesionFirmaViewModel()
        {
        }

        /// <summary>
        /// The base wizard is initialized first, then the title is set and the operation is
        /// started, all under one busy scope.
        /// </summary>
        public override async Task Initialize()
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
                // Any failure while starting, including a failed service call, goes to
                // HandleTalvotixError with the extra true flag, which the command handlers below
                // do not pass.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Stays null until InicializarOperacion gets a start response without error, so a non-null
        /// Firma also means responseIniciar is set.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }

        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Created once on first access; the same instance is handed to the component, so its
        /// enabled state always comes from CanExecuteFirmarCommand.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteFirmarCommand();
        }
        , () =>
        {
            return CanExecuteFirmarCommand();
        }));

        /// <summary>
        /// A null result from Firmar means nothing is finalized and the user stays on the screen.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // The component returns finish data on success, null when nothing should be sent,
                // or throws FirmaIdentidadException with its own finish data.
                var operacionFirmaFinalizar = await Firma.Firmar();

                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException validacionException)
            {
                // Builds the same request shape as OnFinalizarFirmarOk, but from the exception's
                // OperacionFirmaFinalizar, with the operation id from the stored start response.
                IBizumIdManager _bizumIdManager = Mvx.IoCProvider.Resolve<IBizumIdManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = validacionException.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = validacionException.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = validacionException.OperacionFirmaFinalizar.SegundoFactor,
                    Token = validacionException.OperacionFirmaFinalizar.FirmaToken
                };

                // The finish call is passed as a delegate instead of being awaited here, so
                // whether and when it runs is left to OnFinalizarFirmarError, which also gets the
                // screen title.
                await Firma.OnFinalizarFirmarError(async () => await _bizumIdManager.FinalizarAceptacionConsentimientoBizumId(request), Title);
                // Returning from the catch still runs the finally block, so IsBusy is cleared on
                // this path too.
                return;
            }
            catch (Exception ex)
            {
                // Every other exception, including one from OnFinalizarFirmarOk that escapes its
                // own handling, goes to the generic handler.
                await this.HandleTalvotixError(ex);
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// False while no component exists, for example after a start error; after that the
        /// component's own rule decides.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return (Firma != null && Firma.CanExecuteFirmar());
        }

        /// <summary>
        /// Runs while the screen is initialized; on an error response the user goes to the error
        /// screen and no signature component is created.
        /// </summary>
        public async Task InicializarOperacion()
        {
            // App.Usuario and its PerfilBizum are dereferenced directly, so both must be set
            // before this screen initializes.
            var _bizumIDManager = Mvx.IoCProvider.Resolve<IBizumIdManager>();
            var request = new IniciarAceptacionConsentimientoBizumIDRequest()
            {
                NombreUsuario = App.Usuario.NombreCompleto,
                ConsentimientosAceptados = InputParameter?.DatosCompartidos,
                FechaExpiracion = DateTime.Now.AddYears(3),
                IdConsentimiento = InputParameter?.IdConsentimiento,
                IdConexion = InputParameter?.IdConexion,
                NumeroUsosPorPeriodicidad = "50",
                TipoPeriodicidadUsos = PeriodicidadUsosType.RenovarPorPeriodosFijos,
                SessionId = App.Usuario.PerfilBizum.CecaSesionId,
            };

            var responseIniciar = await _bizumIDManager.IniciarAceptacionConsentimientoBizumId(request);
            // Stored before the error check so later finish calls can read IdOperacion.
            this.responseIniciar = responseIniciar;

            // On an error response the error screen gets only the merchant name, not the service
            // message, and Firma stays null.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<BizumIDInicioSesionErrorViewModel, BizumIDInicioSesionErrorViewModelArgs>(new BizumIDInicioSesionErrorViewModelArgs()
                {
                    NombreComercio = InputParameter?.NombreComercio
                });
            }
            else
            {
                // Only Error, Mensaje and UrlFirma are copied; Error is always false in this
                // branch.
                var operacionFirmaIniciar = new OperacionFirmaIniciar
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma,
                };

                // The two localized texts are passed to the component's factory together with the
                // start data.
                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // The component's buttons are bound to this view model's commands, so signing and
                // SMS resend run the logic here.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                // Runs after both commands are bound, so the component starts with its buttons
                // already wired.
                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Finishes the operation with the token. Only the Firmado state counts as success; any
        /// other state shows the service message on the error screen.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            // IsBusy is also cleared here, so it is already false before the caller's finally
            // block runs.
            try
            {
                var _bizumIdManager = Mvx.IoCProvider.Resolve<IBizumIdManager>();

                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                // The response state decides the screen; a state other than Firmado is not treated
                // as an exception.
                var response = await _bizumIdManager.FinalizarAceptacionConsentimientoBizumId(request);

                if (response.EstadoFirma == EstadoFirmaOperacionesBizum.Firmado)
                {
                    // Private files are deleted only after a confirmed signature, before moving to
                    // the confirmation screen.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                    await _navigationService.Navigate<BizumIDInicioSesionConfirmacionViewModel, BizumIDInicioSesionConfirmacionViewModelArgs>(new BizumIDInicioSesionConfirmacionViewModelArgs()
                    {
                        NombreComercio = InputParameter?.NombreComercio
                    });
                }
                else
                {
                    // Unlike the start error, this path passes the service message to the error
                    // screen.
                    await _navigationService.Navigate<BizumIDInicioSesionErrorViewModel, BizumIDInicioSesionErrorViewModelArgs>(new BizumIDInicioSesionErrorViewModelArgs()
                    {
                        NombreComercio = InputParameter?.NombreComercio,
                        MensajeError = response.Mensaje
                    });
                }
            }
            catch (Exception ex)
            {
                // After an unexpected error the error is reported first, then the user is sent to
                // Bizum home.
                await HandleTalvotixError(ex);
                // The home navigation runs only after the error handler's task completes.
                await _navigationService.Navigate<BizumHomeViewModel>();
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxCommand visualizarClaveFirmaCommand;
        /// <summary>
        /// Built without a can-execute delegate, so the command is always enabled.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Each call flips the flag, so two taps return the key to its hidden state.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        /// <summary>
        /// Both keys start hidden.
        /// </summary>
        private bool claveFirmaVisible = false;
        private bool claveSMSVisible = false;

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

        private IMvxAsyncCommand _reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteReenviarSMSCommand();
        }
            , () =>
            {
                return CanExecuteReenviarSMSCommand();
            }));

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // A short pause before the resend lets the busy indicator appear first.
                await Task.Delay(100);
                // Resending is delegated to the component; a failure goes to the generic handler
                // and IsBusy is cleared in the finally block.
                await Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteReenviarSMSCommand()
        {
            // Always true, so this view model never disables the resend button.
            return true;
        }

        private IMvxAsyncCommand _VolverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand => _VolverAInicioCommand ?? (_VolverAInicioCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteVolverAInicioCommand();
        }
            , () =>
            {
                return CanExecuteVolverAInicioCommand();
            }));

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                IsBusy = true;
                // Asks the navigation service for an animated presentation change with a
                // RootViewPresentationHint instead of navigating to a view model.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: true));

            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            // Always true, so returning to the start is never blocked by this view model.
            return true;
        }
    }
}
