/*
 * Drives the signature step for cancelling a subscription payment, using the cancellation start
 * and finish calls of the payments manager. Initialize starts the operation with the
 * subscription's IdOperacionCecaPadre and the user's name, mobile and session id. An error
 * response goes straight to the cancellation error screen; otherwise a FirmaIdentidadViewModel is
 * built and given this view model's sign and resend commands. The signing result is then finished
 * against the stored operation id. Firmado leads to the confirmation screen, while any other state
 * shows the error screen with the rejection message.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos;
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
    /// <summary>
    /// Navigation argument carrying the selected subscription item; its IdOperacionCecaPadre feeds
    /// the start request and its Nombre the follow-up screens.
    /// </summary>
    public class GestionSuscripcionCancelarPagoFirmaViewModelArgs
    {
        public SuscipcionCobroDirectoItemViewModel Suscripcion { get; set; }
    }
    public class GestionSuscripcionCancelarPagoFirmaViewModel : BaseReturnableWizardViewModel<GestionSuscripcionCancelarPagoFirmaViewModelArgs>
    {
        /// <summary>
        /// Start response saved by InicializarOperacion; both finish paths read its IdOperacion, so
        /// signing relies on it being set.
        /// </summary>
        IniciarOperacionResponse responseIniciar;
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        
        /// <summary>
        /// An exception from starting the operation is reported through HandleTalvotixError and not
        /// rethrown, so the screen stays open and Firma may remain null.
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
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Created only after a successful start call; while null, CanExecuteFirmarCommand returns
        /// false.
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
                // Built once on first read; false disallows concurrent execution in MvvmCross, so
                // a second tap during signing is ignored.
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>

                    await ExecuteFirmarCommand()

                    , () => CanExecuteFirmarCommand(), false));
            }
        }

        /// <summary>
        /// A null signing result finishes nothing; a non-null result is passed to
        /// OnFinalizarFirmarOk, which handles navigation and clears IsBusy.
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
                // A FirmaIdentidadException still produces a finish request carrying the failure's
                // error code, text, second factor and token. The cancellation finish call is
                // handed to Firma.OnFinalizarFirmarError as a callback together with the title.
                IGestionSuscripcionPagosDirectosManager _operativassMetasManager = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosManager>();
                FinalizarOperacionRequest request = new()
                {
                    ErrorCode = firmaEx.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = firmaEx.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = firmaEx.OperacionFirmaFinalizar.SegundoFactor,
                    Token = firmaEx.OperacionFirmaFinalizar.FirmaToken
                };

                await Firma.OnFinalizarFirmarError(async () => await _operativassMetasManager.FinalizarOperacionCancelacionPagoSuscripcion(request), Title);
            }
            catch (Exception ex)
            {
                // Any other failure is only reported; the user stays on this screen and can retry.
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Requires both a built Firma and the component's own readiness to sign.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }
        #endregion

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
        /// Flips the flag; SetProperty notifies bound views only when the value actually changes.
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
        /// Both flags start false and change only through the toggle commands or their setters.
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
                // Same single-instance, non-concurrent construction as FirmarCommand, with a
                // command that is always enabled.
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
                // Pauses 100 ms after setting IsBusy, then asks the component to resend the SMS.
                // If Firma is null, the resulting exception is reported by the catch.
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
        /// Starts the cancellation on the server and stores the response. If the response reports
        /// an error, navigation goes to the error screen and Firma is not built.
        /// </summary>
        public async Task InicializarOperacion()
        {
            IGestionSuscripcionPagosDirectosManager _Manager = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosManager>();
            // Suscripcion is null-checked here, so a missing item sends a null parent id instead
            // of throwing.
            IniciarOperacionResponse response = await _Manager.IniciarOperacionCancelacionPagoSuscripcion(new IniciarCancelarPagoSuscripcionRequest
            {
                IdOperacionCecaPadre = InputParameter?.Suscripcion?.IdOperacionCecaPadre,
                NombreUsuario = App.Usuario.NombreCompleto,
                MovilUsuario = App.Usuario.PerfilBizum.Movil,
                SessionIdCeca = App.Usuario.PerfilBizum.CecaSesionId
            });
            responseIniciar = response;
            // On error, only Nombre is passed, so the error screen shows its localized template
            // rather than a server message.
            if (responseIniciar.Error)
            {
                GestionSuscripcionCancelarPagoErrorViewModelArgs arg = new() { Nombre = this.InputParameter?.Suscripcion?.Nombre };
                await _navigationService.Navigate<GestionSuscripcionCancelarPagoErrorViewModel, GestionSuscripcionCancelarPagoErrorViewModelArgs>(arg);
                return;
            }

            // Error is copied from a response already known to be false here; UrlFirma and Mensaje
            // are what the component receives.
            OperacionFirmaIniciar firma = new OperacionFirmaIniciar()
            {
                Error = responseIniciar.Error,
                Mensaje = responseIniciar.Mensaje,
                UrlFirma = responseIniciar.UrlFirma
            };

            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar: firma, textoFirmar: GetLocalizedText("Continuar"), titulo: GetLocalizedText("Firma"));
            // The component's buttons run this view model's commands, which keeps the finish step
            // next to the stored responseIniciar.
            Firma.FirmarCommand = this.FirmarCommand;
            Firma.ReenviarSMSCommand = this.ReenviarSMSCommand;
            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Builds the finish request from the signature result and the stored operation id;
        /// EstadoFirma Firmado selects the confirmation screen, and any other state the error
        /// screen with RejectedMessage.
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
                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos.FinalizarCancelacionPagoSuscripcionResponse response = await _pagosManager.FinalizarOperacionCancelacionPagoSuscripcion(request);
                if (response.EstadoFirma == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.EstadoFirmaOperacionesBizum.Firmado)
                {
                    // Nos aseguramos de que el archivo se elimina.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                    GestionSuscripcionCancelarPagoConfirmacionViewModelArgs arg = new() { Nombre = this.InputParameter?.Suscripcion?.Nombre };
                    await _navigationService.Navigate<GestionSuscripcionCancelarPagoConfirmacionViewModel, GestionSuscripcionCancelarPagoConfirmacionViewModelArgs>(arg);
                }
                else
                {
                    GestionSuscripcionCancelarPagoErrorViewModelArgs arg = new() { Nombre = this.InputParameter?.Suscripcion?.Nombre, MensajeError = response.RejectedMessage };
                    await _navigationService.Navigate<GestionSuscripcionCancelarPagoErrorViewModel, GestionSuscripcionCancelarPagoErrorViewModelArgs>(arg);
                }
            }
            catch (Exception ex)
            {
                // Failures are reported, then the user is returned to the root view.
                await HandleTalvotixError(ex, false);
                await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
            }
            finally
            {
                // Clears IsBusy because this public method may be called directly as well as from
                // ExecuteFirmarCommand.
                IsBusy = false;
            }
        }

    }
}
