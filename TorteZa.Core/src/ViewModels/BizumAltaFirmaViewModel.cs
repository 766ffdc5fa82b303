/*
 * Runs the signature step of the ALTA flow. Initialize records an analytics state and starts the
 * operation through IGestionUsuarioManager. Unless the start response reports an error, it builds
 * a FirmaIdentidadViewModel from the returned signature URL and wires that view model's sign and
 * resend-SMS commands back to this class. When the user signs, the signature result's error code,
 * text, second factor and token are sent with the start response's operation id to finish the
 * operation. The finish result picks the next screen: confirmation, portability or error. Both
 * finish paths read responseIniciar, so they depend on InicializarOperacion having stored it.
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
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BizumAltaFirmaViewModel : BaseReturnableWizardViewModel<BizumAltaFirmaViewModelArgs>
    {
        /// <summary>
        /// Stored by InicializarOperacion and read for IdOperacion by both finish paths. It stays
        /// null if the start call threw, and in that case Firma is never built, so FirmarCommand
        /// cannot run.
        /// </summary>
        IniciarOperacionResponse responseIniciar;
        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        private IMvxAsyncCommand reenviarSMSCommand;
        private IMvxAsyncCommand _CancelarCommand;
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public BizumAltaFirmaViewModel()
        {
        }

        /// <summary>
        /// Steps run in order: base initialization, title, analytics, then the operation start. Any
        /// exception goes to HandleTalvotixError with navigateBack true, so a failed start leaves
        /// this screen. IsBusy is cleared in finally on every path, after Firma has finished
        /// initializing.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                //Configuramos labels
                this.Title = GetLocalizedText("Title");
                // Tracked before the operation starts, so the analytics state is recorded even
                // when the start fails or redirects to the error screen.
                RegistrarFirmaFlat();


                //Recuperamos identificador de la operaciòn --> Iniciar ceca

                await InicializarOperacion();


            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set
            {
                this.SetProperty(ref _firma, value);
            }
        }

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // Created once and reused. Because CanExecute requires a non-null Firma, the
                // command stays disabled until InicializarOperacion has built one. This same
                // instance is handed to Firma, so Firma's own sign button runs
                // ExecuteFirmarCommand.
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));
            }
        }

        /// <summary>
        /// Three outcomes. A non-null result goes to OnFinalizarFirmarOk. A null result ends the
        /// call with no finish request and no navigation. A FirmaIdentidadException carries its own
        /// OperacionFirmaFinalizar, which is turned into a finish request.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            OperacionFirmaFinalizar operacionFirmaFinalizar;
            try
            {
                IsBusy = true;
                operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException fie)
            {
                this._log.LogDebug("Error firmando " + fie.Message);
                // The error path builds the same request shape as OnFinalizarFirmarOk, taking the
                // fields from the exception's OperacionFirmaFinalizar instead of from a returned
                // result.
                IGestionUsuarioManager gestionUserBizumManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();

                FinalizarOperacionRequest request = new FinalizarOperacionRequest
                {
                    ErrorCode = fie.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = fie.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = fie.OperacionFirmaFinalizar.SegundoFactor,
                    Token = fie.OperacionFirmaFinalizar.FirmaToken
                };


                // The finish call is not made here. It is wrapped in a callback that the lambda
                // gives to Firma together with the title, so Firma decides whether and when the
                // request is sent.
                await Firma.OnFinalizarFirmarError(
                    async () =>
                    {
                        await gestionUserBizumManager.FinalizarGestionUsuarioCeca(request);
                    }
                    , this.Title);
            }
            catch (Exception exc)
            {
                // Any other failure is reported without navigating back, so the user stays on the
                // signature screen and can try again.
                await HandleTalvotixError(exc, navigateBack:false);
            }
            finally
            {
                IsBusy = false;
            }


        }



        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }


        public async Task InicializarOperacion()
        {
            // Movil and the single alias both use the user's phone number with spaces removed. For
            // example, "612 345 678" becomes "612345678". A null Telefono stays null through the
            // ?. operator.
            IGestionUsuarioManager gestionUserBizumManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();
            var requestIniciar = new IniciarGestionUsuarioCecaRequest
            {
                TipoOperacionCeca = TipoOperacionCeca.ALTA,
                Movil = App.Usuario.Telefono?.Replace(" ", String.Empty),
                AliasUsuario = new List<AliasUsuarioDto>{
                                new AliasUsuarioDto
                                {
                                TipoAlias = TipoAlias.Movil,
                                ValorAlias = App.Usuario.Telefono?.Replace(" ", String.Empty),
                                ValidezAliasVerificada = true
                                    }
                            },
                Iban = InputParameter?.CuentaOrigen?.Iban,
                CodigoPortabilidad = InputParameter?.CodigoPortabilidad,
                SessionId = App.Usuario.PerfilBizum.CecaSesionId
            };

            // If this call throws, the exception reaches the catch in Initialize, and
            // responseIniciar keeps its previous value.
            IniciarOperacionResponse resultado = await gestionUserBizumManager.IniciarGestionUsuarioCeca(requestIniciar);
            responseIniciar = resultado;

            if (responseIniciar.Error)
            {
                // After this navigation the method returns, so no Firma is built from the failed
                // response.
                await _navigationService.Navigate<BizumAltaErrorViewModel, BizumAltaErrorViewModelArgs>(new BizumAltaErrorViewModelArgs { MensajeError = "Se ha producido un error. Por favor, vuelva a intentarlo mas tarde" });
                return;
            }

            // Error is always false at this point, because an error response returned earlier.
            // Mensaje and UrlFirma come straight from the start response.
            OperacionFirmaIniciar op = new OperacionFirmaIniciar { Error = responseIniciar.Error, Mensaje = responseIniciar.Mensaje, UrlFirma = responseIniciar.UrlFirma };


            this.Firma = FirmaIdentidadViewModel.GetInstance(op, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // Firma's commands are wired to this class because only this class holds
            // responseIniciar, which both finish paths need for the operation id.
            this.Firma.FirmarCommand = this.FirmarCommand;
            this.Firma.ReenviarSMSCommand = this.ReenviarSMSCommand;
            // Awaited inside Initialize's try, so a failure here is handled like a failed start.
            await this.Firma.InicializarFirma();
        }
        /// <summary>
        /// Sends the finish request and then navigates on EstadoFirma and CodigoError. Every
        /// exception, including navigation failures, ends in HandleTalvotixError without navigating
        /// back.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IGestionUsuarioManager gestionUserBizumManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();

                FinalizarOperacionRequest request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                var finalizarResult = await gestionUserBizumManager.FinalizarGestionUsuarioCeca(request);

                if (finalizarResult.EstadoFirma == EstadoFirma.Aceptado)
                {

                    // The alert registration has its own try, and its exceptions are swallowed, so
                    // a failure there still leads to the confirmation screen. Its result is not
                    // read.
                    try
                    {
                        INotificacionesManager notificacionesManager = Mvx.IoCProvider.Resolve<INotificacionesManager>();
                        var resultadoAlta = await notificacionesManager.AltaAlertasBizum();
                    }
                    catch (Exception)
                    {
                    }

                    // When the user-data query returns null, returns Rejected, or throws, the
                    // local profile is filled from the selected origin account and marked ACTV.
                    // When the query returns non-rejected data, this code leaves the profile
                    // unchanged.
                    try
                    {
                        IGestionUsuarioManager gestionUsuariosBizumManager = Mvx.IoCProvider.Resolve<IGestionUsuarioManager>();
                        var datosUsuario = await gestionUsuariosBizumManager.ConsultarDatosUsuarioBizum();

                        if (datosUsuario == null || datosUsuario.Rejected)
                        {
                            App.Usuario.PerfilBizum.CuentaUsuario = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.CuentasBancariasUsuario
                            {
                                Iban = InputParameter?.CuentaOrigen.Iban,
                                NombreIban = InputParameter?.CuentaOrigen.Alias,
                            };
                            App.Usuario.PerfilBizum.EstadoUsuario = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Models.ConsultaDatosUsuario.EstadoConsultaUsuarios.ACTV;
                        }
                    }
                    catch (Exception)
                    {
                        App.Usuario.PerfilBizum.CuentaUsuario = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.CuentasBancariasUsuario
                        {
                            Iban = InputParameter?.CuentaOrigen.Iban,
                            NombreIban = InputParameter?.CuentaOrigen.Alias,
                        };
                        App.Usuario.PerfilBizum.EstadoUsuario = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Models.ConsultaDatosUsuario.EstadoConsultaUsuarios.ACTV;
                    }

                    // Reached only when EstadoFirma is Aceptado. The Flat analytics data is passed
                    // on to the confirmation screen.
                    await _navigationService.Navigate<BizumAltaConfirmacionViewModel, BizumAltaConfirmacionViewModelArgs>(new BizumAltaConfirmacionViewModelArgs { Flat = this.InputParameter?.Flat });
                }
                else if (finalizarResult.CodigoError == "7029")
                {

                    BizumAltaPortabilidadViewModelArgs argsPortabilidad = new BizumAltaPortabilidadViewModelArgs { CuentaOrigen = InputParameter?.CuentaOrigen };
                    await _navigationService.Navigate<BizumAltaPortabilidadViewModel, BizumAltaPortabilidadViewModelArgs>(argsPortabilidad);
                }

                else
                {
                    // Uses the server's Mensaje when it is non-empty and the fixed fallback text
                    // otherwise.
                    BizumAltaErrorViewModelArgs arg = new BizumAltaErrorViewModelArgs { MensajeError = !string.IsNullOrEmpty(finalizarResult?.Mensaje) ? finalizarResult.Mensaje : "Ha ocurrido un error en el alta", Flat = this.InputParameter?.Flat };
                    await _navigationService.Navigate<BizumAltaErrorViewModel, BizumAltaErrorViewModelArgs>(arg);

                }
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, navigateBack: false);
            }
        }

        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                return visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
            }
        }

        /// <summary>
        /// Each run flips the flag, so two taps restore the original visibility. ClaveSMSVisible
        /// toggles the same way.
        /// </summary>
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


        /// <summary>
        /// SetProperty raises change notification only when the value actually differs.
        /// </summary>
        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { this.SetProperty(ref claveFirmaVisible, value); }
        }
        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { this.SetProperty(ref claveSMSVisible, value); }
        }

        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                return reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand()));
            }
        }

        /// <summary>
        /// After ReenviarSMS succeeds, Firma's entered SMS code is cleared. If the resend throws,
        /// the entered code is kept and the error is shown without leaving the screen.
        /// </summary>
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(100);

                await this.Firma.ReenviarSMS();

                this.Firma.ClaveSms = string.Empty;

            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, navigateBack: false);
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
                return _CancelarCommand ?? (_CancelarCommand = new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), () => CanExecuteCancelarCommand()));
            }
        }

        /// <summary>
        /// The enable check always returns true, so cancelling is never disabled. The back
        /// navigation is delegated to the base class's OnBackNavigation.
        /// </summary>
        private async Task ExecuteCancelarCommand()
        {
            try
            {
                await OnBackNavigation();
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, navigateBack: false);
            }
        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }

        /// <summary>
        /// Records this screen as step 4 of the process, with event 4 tagged with the transaction
        /// id. The product and process fields come from the Flat data in the arguments, and each
        /// may be null.
        /// </summary>
        private void RegistrarFirmaFlat()
        {
            // ADOBE ANALYTICS
            TrackState(
                    new DataLayerBuilder()
                        .WithSubsections("cuentas", "alta bizum", "4 firma", "", "", "")

                        .WithProductName(InputParameter.Flat?.ProductName)
                        .WithProductType("cuentas")
                        .WithProductArea("particulares")
                        .WithProductCode(InputParameter.Flat?.ProductCode)
                        .WithTransactionID(InputParameter.Flat?.TransactionId)

                        .WithProcessStep("4")
                        .WithProcessType("operativa cliente")
                        .WithProcessName(InputParameter.Flat?.ProcessName)
                        .WithProcessStatus("en curso")
                        .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)

                        .WithEvent(4, InputParameter?.Flat?.TransactionId)
                        .Build()
                );
        }

        /// <summary>
        /// Asks the user to confirm using shared wizard texts. On yes, it returns the result of the
        /// presentation change. On no, it returns false and the wizard stays where it is.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            bool result = await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"),
                                                        GetLocalizedSharedText("WizardCancelTitle"),
                                                        GetLocalizedSharedText("WizardCancelYes"),
                                                        GetLocalizedSharedText("WizardCancelNo"));
            if (result)
            {
                return await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            else
                return result;
        }
    }
}
