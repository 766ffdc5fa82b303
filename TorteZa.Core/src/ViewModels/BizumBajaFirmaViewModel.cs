/*
 * Signature step of the Bizum cancellation (baja) flow. Initialize asks the user-management
 * manager to start a CECA operation of type Baja and keeps the response. It then builds a
 * FirmaIdentidadViewModel from the response's signature URL and wires this view model's commands
 * into it. When the user signs, the result is sent back to finalize the same operation by
 * IdOperacion. An accepted result clears Bizum alerts, refreshes the local Bizum user state, logs
 * analytics and opens the confirmation screen; any other result, or a failed start, opens
 * BizumBajaErrorViewModel. IsBusy brackets initialization, signing and SMS resend.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BizumBajaFirmaViewModel : BaseReturnableWizardViewModel<BizumBajaFirmaViewModelArgs>
    {
        /// <summary>
        /// Set by InicializarOperacion and read by both finalization paths. Its IdOperacion links
        /// the finalize request to the operation that was started.
        /// </summary>
        IniciarOperacionResponse responseIniciar = null;
        /// <summary>
        /// Child view model that performs the identity signature. It stays null when starting the
        /// operation fails, and CanExecuteFirmarCommand then keeps signing disabled.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        private IMvxAsyncCommand reenviarSMSCommand;
        private IMvxAsyncCommand _CancelarCommand;

        public BizumBajaFirmaViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Runs while IsBusy is true; any failure here goes to HandleTalvotixError with the
                // second argument set.
                await InicializarOperacion();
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

        /// <summary>
        /// Propiedad Firma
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
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteFirmarCommand();
                }, CanExecuteFirmarCommand));
            }
        }

        /// <summary>
        /// Firma.Firmar returns the data needed to finalize. A null result ends the command without
        /// navigating anywhere.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                OperacionFirmaFinalizar finalizacionFirma = await Firma.Firmar();
                if (finalizacionFirma != null)
                {
                    await OnFinalizarFirmarOk(finalizacionFirma);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                _log.LogDebug("Error firmando " + ex.Message);

                var gestionUserBizumManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = this.responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = ex.OperacionFirmaFinalizar.FirmaToken
                }
                ;
                await Firma.OnFinalizarFirmarError(async () => await gestionUserBizumManager.FinalizarGestionUsuarioCeca(request),
                        this.Title);

                // The finally block still runs after this return, so IsBusy is reset on this path
                // too.
                return;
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

        private bool CanExecuteFirmarCommand()
        {
            // Delegates to the child, so the button's enabled state follows Firma's own input
            // checks.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public override bool UsarAspaParaCancelar
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Uses the CECA session id stored in App.Usuario.PerfilBizum, so a Bizum session must
        /// already exist before this screen opens.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var gestionUserBizumManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();
            var request = new IniciarGestionUsuarioCecaRequest
            {
                TipoOperacionCeca = TipoOperacionCeca.Baja,
                SessionId = App.Usuario.PerfilBizum.CecaSesionId
            };

            responseIniciar = await gestionUserBizumManager.IniciarGestionUsuarioCeca(request);

            // After navigating to the error screen this method stops, so no signature view
            // model is built from the failed response.
            if (responseIniciar.Error)
            {
                var pantallaError = new BizumBajaErrorViewModelArgs
                {
                    MensajeError = "Ha ocurrido un error en el iniciar baja"
                };
                await _navigationService.Navigate<BizumBajaErrorViewModel, BizumBajaErrorViewModelArgs>(pantallaError);
                return;
            }


            var operacionFirmaIniciar = new OperacionFirmaIniciar
            {
                Error = responseIniciar.Error,
                Mensaje = responseIniciar.Mensaje,
                UrlFirma = responseIniciar.UrlFirma
            };

           
            // The two localized strings are passed to FirmaIdentidadViewModel.GetInstance, which
            // builds the signature child from the start response.
            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));

            // The child is given this view model's commands, so its sign and resend buttons run
            // ExecuteFirmarCommand and ExecuteReenviarSMSCommand here. InicializarFirma is awaited
            // only after this wiring.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            await Firma.InicializarFirma();
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {

                var gestionUserBizumManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = this.responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                FinalizarGestionUsuarioCecaResponse response = await gestionUserBizumManager.FinalizarGestionUsuarioCeca(request);

                // Only EstadoFirma.Aceptada counts as success; every other state goes to the error
                // screen.
                if (response.EstadoFirma == EstadoFirma.Aceptada)
                {
                    //se borran las alertas bizum
                    try
                    {
                        // Alert removal failures are swallowed so that they never block the
                        // confirmation.
                        var notificacionesManager = Mvx.IoCProvider.Resolve<INotificacionesManager>();
                        await notificacionesManager.BajaAlertasBizum();
                    }
                    catch (Exception ex) { }


                    try
                    {
                        var gestionUsuarioManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();
                        ConsultarDatosUsuarioBizumResponse datosResponse = await gestionUsuarioManager.ConsultarDatosUsuarioBizum();
                        // The local profile is set to Baja when the user query returns null,
                        // returns Rejected, or throws. A successful query that is not rejected
                        // leaves EstadoUsuario unchanged.
                        if (datosResponse == null || datosResponse.Rejected)
                            App.Usuario.PerfilBizum.EstadoUsuario = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Models.ConsultaDatosUsuario.EstadoConsultaUsuarios.Baja;
                    }
                    catch (Exception ex)
                    {
                        App.Usuario.PerfilBizum.EstadoUsuario = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Models.ConsultaDatosUsuario.EstadoConsultaUsuarios.Baja;
                    }

                    this.RegistrarFirmaFlat();                   
                    await _navigationService.Navigate<BizumBajaConfirmacionViewModel, BizumBajaConfirmacionViewModelArgs>(new BizumBajaConfirmacionViewModelArgs() {Flat=InputParameter?.Flat }) ;                    

                }
                else
                {
                    // Response.Mensaje is used only when CodigoError is set. For example,
                    // CodigoError "E1" with Mensaje null gives "", which falls back to the fixed
                    // baja error text.
                    string mensaje = string.IsNullOrEmpty(response.CodigoError) ? "" : response.Mensaje ?? "";

                    var pantallaError = new BizumBajaErrorViewModelArgs
                    {
                        MensajeError = !string.IsNullOrEmpty(mensaje) ? mensaje : "Ha ocurrido un error en la baja",
                        Flat=InputParameter?.Flat
                    };
                    await _navigationService.Navigate<BizumBajaErrorViewModel, BizumBajaErrorViewModelArgs>(pantallaError);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                return visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
            }
        }

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                return visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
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
                return reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteReenviarSMSCommand();
                }));
            }
        }

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // Waits 100 ms after raising IsBusy before asking Firma to resend the SMS.
                await Task.Delay(100);
                await Firma.ReenviarSMS();
                // Clears the SMS code field after a resend, so a code typed earlier is not
                // submitted again.
                Firma.ClaveSms = string.Empty;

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

        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                return _CancelarCommand ?? (_CancelarCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteCancelarCommand();
                }, CanExecuteCancelarCommand));
            }
        }

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // This class does not override OnBackNavigation, so cancelling runs the base
                // wizard back behaviour.
                await base.OnBackNavigation();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }

        protected override bool IsNonReturnableCheckpoint => true;

        /// <summary>
        /// Analytics for step 2 ("2 firma", status "en curso"), filled from the incoming Flat. It
        /// runs only on the accepted path, just before navigating to the confirmation.
        /// </summary>
        private void RegistrarFirmaFlat()
        {

            this.TrackState(new DataLayerBuilder().WithSubsections("cuentas", "baja bizum", "2 firma", "", "", "")
                .WithProductName(InputParameter.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter.Flat?.ProductCode)
                .WithTransactionID(InputParameter.Flat?.TransactionId)
                .WithProcessStep("2")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter.Flat?.ProcessName)
                .WithProcessStatus("en curso")
                .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                .WithEvent(2, InputParameter?.Flat?.TransactionId)
            .Build());
        }


    }
}
