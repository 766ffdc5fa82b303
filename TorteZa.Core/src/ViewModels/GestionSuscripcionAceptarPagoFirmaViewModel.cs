/*
 * Drives the signature step for approving a subscription payment. On initialization it asks the
 * payments manager to start an approval operation and keeps the response. If the response reports
 * an error, it navigates to an error screen; otherwise it builds a FirmaIdentidadViewModel from
 * the returned signing URL. The signature component's sign and resend-SMS buttons are wired to
 * this view model's commands, so the signing result comes back here. That result is sent to the
 * manager to finish the operation, keyed by the stored operation id, and the returned signing
 * state picks the confirmation or error screen. InicializarOperacion must complete before signing,
 * because both finishing paths read responseIniciar.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Duende.IdentityModel.Client;
using System.Runtime.CompilerServices;
using Duende.IdentityModel.OidcClient;
using System.Net.Http;
using Duende.IdentityModel;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class GestionSuscripcionAceptarPagoFirmaViewModel : BaseReturnableWizardViewModel<GestionSuscripcionAceptarPagoFirmaViewModelArgs>
    {
        /// <summary>
        /// Start response saved by InicializarOperacion; its IdOperacion becomes the OperacionId of
        /// both finish requests, the successful one and the one built from a signing failure.
        /// </summary>
        IniciarOperacionResponse responseIniciar;
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        public GestionSuscripcionAceptarPagoFirmaViewModel() : base() { }
        /// <summary>
        /// Sets the title and starts the operation while IsBusy is on. A failure is reported
        /// through HandleTalvotixError and then rethrown, so Initialize itself faults. IsBusy is
        /// cleared either way.
        /// </summary>
        public async override Task Initialize()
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
                await HandleTalvotixError(ex, false);
                throw;
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region VarCommand
        private IMvxAsyncCommand _VolverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                // Built once on first read. The final false disallows concurrent execution in
                // MvvmCross, so a repeated tap while the command is running does not start a
                // second run.
                return _VolverAInicioCommand ?? (_VolverAInicioCommand = new MvxAsyncCommand(async () =>

                    await ExecuteVolverAInicioCommand()

                    , () => CanExecuteVolverAInicioCommand(), false));
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                IsBusy = true;
                // Asks the navigation service to present the root view through
                // RootViewPresentationHint; a failure is reported and not rethrown, so the user
                // stays on this screen.
                await _navigationService.ChangePresentation((IMvxPresentationHint)new RootViewPresentationHint(true));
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

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        #endregion
        /// <summary>
        /// Signature component created in InicializarOperacion; it stays null when the start call
        /// returns an error, which keeps FirmarCommand disabled.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }

        #region FirmarCommand


        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>

                    await ExecuteFirmarCommand()

                    , () => CanExecuteFirmarCommand(), false));
            }
        }

        /// <summary>
        /// Asks the signature component to sign; a null result means there is nothing to finish,
        /// and a non-null one is passed to OnFinalizarFirmarOk.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                var resp = await Firma.Firmar();
                if (resp != null)
                    await OnFinalizarFirmarOk(resp);
            }
            catch (FirmaIdentidadException firmaEx)
            {
                // When signing fails with a FirmaIdentidadException, the failure data it carries
                // is still turned into a finish request for the same operation.
                // Firma.OnFinalizarFirmarError receives the finish call as a callback, not its
                // result, together with the screen title.
                IGestionSuscripcionPagosDirectosManager _operativassMetasManager = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosManager>();
                FinalizarOperacionRequest request = new()
                {
                    ErrorCode = firmaEx.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = firmaEx.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = firmaEx.OperacionFirmaFinalizar.SegundoFactor,
                    Token = firmaEx.OperacionFirmaFinalizar.FirmaToken
                };

                await Firma.OnFinalizarFirmarError(async () => await _operativassMetasManager.FinalizarOperacionAprobacionPagoSuscripcion(request), Title);
            }
            catch (Exception ex)
            {
                // Any other exception is only reported, leaving the user on the signature screen.
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// False until Firma exists and the component itself allows signing, so the button stays
        /// disabled after a failed start call.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }
        #endregion

        /// <summary>
        /// Starts the approval on the server with the subscription's IdOperacionCeca, the user's
        /// full name and the CecaSesionId of the user's profile, then stores the response for the
        /// later finish request.
        /// </summary>
        public async Task InicializarOperacion()
        {
            IGestionSuscripcionPagosDirectosManager _Manager = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosManager>();
            // If InputParameter is null, IdOperacionCeca is sent as null; Suscripcion itself is
            // not null-checked, so it must be set whenever InputParameter is.
            IniciarOperacionResponse response = await _Manager.IniciarOperacionAprobacionPagoSuscripcion(new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos.IniciarAprobacionPagoSuscripcionRequest
            {
                IdOperacionCeca = InputParameter?.Suscripcion.IdOperacionCeca,
                NombreUsuario = App.Usuario.NombreCompleto,
                SessionIdCeca = App.Usuario.PerfilBizum.CecaSesionId
            });
            responseIniciar = response;
            // An error response sends the user to the error screen with the subscription name and
            // returns before Firma is built.
            if (responseIniciar.Error)
            {
                GestionSuscripcionAceptarPagoErrorViewModelArgs arg = new() { Nombre = this.InputParameter?.Suscripcion.Nombre };
                await _navigationService.Navigate<GestionSuscripcionAceptarPagoErrorViewModel, GestionSuscripcionAceptarPagoErrorViewModelArgs>(arg);
                return;
            }

            // Error is copied from a response already known to be false at this point; the signing
            // URL and message are what the component uses.
            OperacionFirmaIniciar firma = new OperacionFirmaIniciar()
            {
                Error = responseIniciar.Error,
                Mensaje = responseIniciar.Mensaje,
                UrlFirma = responseIniciar.UrlFirma
            };

            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar: firma, textoFirmar: GetLocalizedText("Continuar"), titulo: GetLocalizedText("Firma"));
            // Handing this view model's commands to the component makes its buttons run
            // ExecuteFirmarCommand and ExecuteReenviarSMSCommand here, where responseIniciar is
            // available.
            Firma.FirmarCommand = this.FirmarCommand;
            Firma.ReenviarSMSCommand = this.ReenviarSMSCommand;
            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Finishes the operation with the token, second factor and error fields of a successful
        /// signature. EstadoFirma Firmado leads to the confirmation screen; any other state leads
        /// to the error screen, carrying the server's RejectedMessage.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IGestionSuscripcionPagosDirectosManager _pagosManager = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosManager>();
                FinalizarOperacionRequest request = new()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos.FinalizarAprobacionPagoSuscripcionResponse response = await _pagosManager.FinalizarOperacionAprobacionPagoSuscripcion(request);
                if (response.EstadoFirma == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.EstadoFirmaOperacionesBizum.Firmado)
                {
                    // Nos aseguramos de que el archivo se elimina.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                    GestionSuscripcionAceptarPagoConfirmacionViewModelArgs arg = new() { Nombre = this.InputParameter?.Suscripcion.Nombre };
                    await _navigationService.Navigate<GestionSuscripcionAceptarPagoConfirmacionViewModel, GestionSuscripcionAceptarPagoConfirmacionViewModelArgs>(arg);
                }
                else
                {
                    GestionSuscripcionAceptarPagoErrorViewModelArgs arg = new() { Nombre = this.InputParameter?.Suscripcion.Nombre, MensajeError = response.RejectedMessage };
                    await _navigationService.Navigate<GestionSuscripcionAceptarPagoErrorViewModel, GestionSuscripcionAceptarPagoErrorViewModelArgs>(arg);
                }
            }
            catch (Exception ex)
            {
                // On failure, the error is reported and the user is sent back to the root view
                // rather than left on the signature step.
                await HandleTalvotixError(ex, false);
                await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
            }
            finally
            {
                // Clears IsBusy here as well, since this public method can also be called outside
                // ExecuteFirmarCommand.
                IsBusy = false;
            }
        }
        #region Visualizar clave
        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                visualizarClaveFirmaCommand ??= new MvxCommand(this.ExecuteVisualizarClaveFirmaCommand);
                return visualizarClaveFirmaCommand;
            }
        }

        /// <summary>
        /// Flips the flag; SetProperty raises the change notification that bound views react to.
        /// </summary>
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            this.ClaveFirmaVisible = !this.ClaveFirmaVisible;
        }
        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                visualizarClaveSMSCommand ??= new MvxCommand(this.ExecuteVisualizarClaveSMSCommand);
                return visualizarClaveSMSCommand;
            }
        }

        private void ExecuteVisualizarClaveSMSCommand()
        {
            this.ClaveSMSVisible = !this.ClaveSMSVisible;
        }

        /// <summary>
        /// Both visibility flags start hidden and change only through the toggle commands or their
        /// setters.
        /// </summary>
        private bool claveFirmaVisible = false;
        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => SetProperty(ref claveFirmaVisible, value);
        }

        private bool claveSMSVisible = false;
        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }
        #endregion

        #region ReenviarSMSCommand

        private IMvxAsyncCommand _reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                return _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(async () =>

                    await ExecuteReenviarSMSCommand()

                    , () => CanExecuteReenviarSMSCommand(), false));
            }
        }

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // Pauses 100 ms after turning IsBusy on, then requests a new SMS. Firma is null if
                // the start call failed, and the exception that follows is reported by the catch
                // below.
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

        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }
        #endregion
        /// <summary>
        /// Starts the return to the root view without awaiting it, so the method returns before the
        /// presentation change finishes and any failure in it is not observed here.
        /// </summary>
        public void NavigarAInicio()
        {
            _navigationService.ChangePresentation(new RootViewPresentationHint(true));
        }
    }
}
