/*
 * Runs the signed denial of a payment on a direct-debit subscription. Initialize asks the
 * subscriptions manager to start the denial for the selected subscription, and a failed start goes
 * straight to the error screen. Otherwise an embedded FirmaIdentidadViewModel is built from the
 * returned signature URL and wired to this view model's sign and resend-SMS commands. Whether
 * signing succeeds or throws, the resulting data is sent to the manager to finish the operation,
 * using the id kept from the start response. On success, the finish result chooses between the
 * confirmation and error screens, and any failure while finishing returns to the root view.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the subscription chosen on the previous screen; its IdOperacionCeca and Nombre feed
    /// the start request and the result screens.
    /// </summary>
    public class GestionSuscripcionRechazarPagoFirmaViewModelArgs
    {
        public SuscipcionCobroDirectoItemViewModel Suscripcion { get; set; }
    }

    public class GestionSuscripcionRechazarPagoFirmaViewModel : BaseReturnableWizardViewModel<GestionSuscripcionRechazarPagoFirmaViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint
        {
            get
            {
                return true;
            }
        }

        public override bool UsarAspaParaCancelar => true;        

        public GestionSuscripcionRechazarPagoFirmaViewModel() : base()
        {
            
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
        /// Start response kept between calls. Its IdOperacion identifies the operation in both
        /// finish requests, so InicializarOperacion must set it before signing.
        /// </summary>
        private IniciarOperacionResponse responseIniciar;

        private IMvxAsyncCommand _VolverAInicioCommand;
        /// <summary>
        /// Cached on first read; false prevents overlapping runs, as in the other async commands
        /// here.
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand => _VolverAInicioCommand ?? (_VolverAInicioCommand = new MvxAsyncCommand(async () =>{ await ExecuteVolverAInicioCommand(); }, () => CanExecuteVolverAInicioCommand(), false));
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                IsBusy = true;                                                                                                            
                await _navigationService.ChangePresentation(new RootViewPresentationHint(true));                                                                                                                              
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

        /// <summary>
        /// Embedded signing component; it stays null until a successful start, which keeps
        /// FirmarCommand disabled.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set
            {
                SetProperty(ref _firma, value);
            }
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>{ await ExecuteFirmarCommand(); }, () => CanExecuteFirmarCommand(), false));
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                
                // Firma.Firmar returns the data needed to finish the operation; a null result
                // finishes nothing and leaves the user on this screen.
                var responseFinalizar = await Firma.Firmar();
                if (responseFinalizar != null)
                {
                    await OnFinalizarFirmarOk(responseFinalizar);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                // A signing failure still carries finish data. A finish request is built from it
                // with the same operation id and handed to Firma.OnFinalizarFirmarError as a
                // callback, together with the screen title.
                var _operativassMetasManager = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosManager>();                
                var request = new FinalizarOperacionRequest() 
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = ex.OperacionFirmaFinalizar.FirmaToken
                };                

                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await _operativassMetasManager.FinalizarOperacionDenegacionPagoSuscripcion(request);
                }, Title);                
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
        /// <summary>
        /// Delegates to the signing component and returns false while Firma is null.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null ? Firma.CanExecuteFirmar() : false;
        }

        public async Task InicializarOperacion()
        {
            var _operativassMetasManager = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosManager>();
            // The Ceca operation id comes from the selected subscription, and the session id comes
            // from the user's Bizum profile.
            var request = new IniciarDenegacionPagoSuscripcionRequest()
            {                     
                IdOperacionCeca = InputParameter?.Suscripcion.IdOperacionCeca,
                NombreUsuario = App.Usuario.NombreCompleto,
                SessionIdCeca = App.Usuario.PerfilBizum.CecaSesionId
            };

            var response = await _operativassMetasManager.IniciarOperacionDenegacionPagoSuscripcion(request);
            responseIniciar = response;

            // On a failed start no MensajeError is passed, so the error screen shows its localized
            // template with the subscription name.
            if (responseIniciar.Error)
            {              
                var args = new GestionSuscripcionRechazarPagoErrorViewModelArgs()
                {
                    Nombre = InputParameter?.Suscripcion.Nombre
                };

                await _navigationService.Navigate<GestionSuscripcionRechazarPagoErrorViewModel, GestionSuscripcionRechazarPagoErrorViewModelArgs>(args, null);
            }
            else
            {
                // Error is always false in this branch; only the message and the signature URL
                // carry information to the component.
                var firma = new OperacionFirmaIniciar()
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma
                };

                Firma = FirmaIdentidadViewModel.GetInstance(firma, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // The component's buttons run this view model's commands, so signing and SMS
                // resend go through the handlers here that know the operation id and the
                // navigation targets.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;

                await Firma.InicializarFirma();
            }
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            { 
                var _operativassMetasManager = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosManager>();
                var request = new FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };                

                var response = await _operativassMetasManager.FinalizarOperacionDenegacionPagoSuscripcion(request);
                // Only the Firmada state counts as success; any other state goes to the error
                // screen with the service's RejectedMessage.
                if (response.EstadoFirma == EstadoFirmaOperacionesBizum.Firmada)
                {
                    var _fileService = Mvx.IoCProvider.Resolve<IFileService>();
                    // Private data is removed only after a successful signature, before moving to
                    // the confirmation screen.
                    _fileService.DeletePrivateData();

                    var args = new GestionSuscripcionRechazarPagoConfirmacionViewModelArgs()
                    {
                        Nombre = InputParameter?.Suscripcion.Nombre
                    };
                    await _navigationService.Navigate<GestionSuscripcionRechazarPagoConfirmacionViewModel, GestionSuscripcionRechazarPagoConfirmacionViewModelArgs>(args, null);
                }
                else
                {
                    var args = new GestionSuscripcionRechazarPagoErrorViewModelArgs()
                    {
                        Nombre = InputParameter?.Suscripcion.Nombre,
                        MensajeError = response.RejectedMessage
                    };
                    await _navigationService.Navigate<GestionSuscripcionRechazarPagoErrorViewModel, GestionSuscripcionRechazarPagoErrorViewModelArgs>(args, null);
                }                
            }
            catch (Exception ex)
            {
                // After the error is reported, the flow is abandoned and the root view is shown
                // instead of the signing screen.
                await HandleTalvotixError(ex, false);
                await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
            }
            finally
            {
                // IsBusy is reset here as well as in the caller's finally.
                IsBusy = false;
            }
        }

        #region Firma
        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Each call flips ClaveFirmaVisible, which starts as false.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get { return this.claveFirmaVisible; }
            set { this.SetProperty(ref this.claveFirmaVisible, value); }
        }

        private bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get { return this.claveSMSVisible; }
            set { this.SetProperty(ref this.claveSMSVisible, value); }
        }

        private IMvxAsyncCommand _reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(async () => { await ExecuteReenviarSMSCommand(); }, () => CanExecuteReenviarSMSCommand(), false));
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // Waits 100 ms after IsBusy is raised before asking the component to resend the
                // SMS.
                await Task.Delay(100);
                await Firma.ReenviarSMS();
            }
            catch (Exception ex2)
            {
                await HandleTalvotixError(ex2, false);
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
        /// Starts the move to the root view without awaiting it, so callers cannot observe when it
        /// completes or whether it fails.
        /// </summary>
        public void NavegarAInicio()
        {
            _navigationService.ChangePresentation(new RootViewPresentationHint(true));
        }
    }
}
