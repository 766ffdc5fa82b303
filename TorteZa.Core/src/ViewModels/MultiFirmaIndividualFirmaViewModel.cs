/*
 * Drives a single multi-signature signing. On start it asks IMultifirmaManager to open an
 * operation for the received list, then builds a FirmaIdentidadViewModel from the returned URL and
 * hands it this screen's sign and resend-SMS commands. The start response is kept in
 * responseIniciar, because both the success and the failure paths of signing need its IdOperacion
 * for the finish request. Signing calls Firma.Firmar and sends the result to the manager's finish
 * call; the reply chooses between the confirmation screen and the error screen. Analytics states
 * built with DataLayerBuilder are recorded at start, on success and on each error.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Strings sent unchanged as the Operaciones list of the start request.
    /// </summary>
    public class MultiFirmaIndividualFirmaViewModelArgs : BaseViewModelArgs
    {
        public List<string> Operaciones { get; set; }
    }

    public class MultiFirmaIndividualFirmaViewModel : BaseReturnableWizardViewModel<MultiFirmaIndividualFirmaViewModelArgs>
    {
        /// <summary>
        /// Assigned in InicializarOperacion. Its IdOperacion becomes the OperacionId string of
        /// every finish request, whether on the success or the failure path.
        /// </summary>
        private IniciarOperacionResponse responseIniciar;
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #region "Variables Privadas"
        private FirmaIdentidadViewModel _firma;
        #endregion

        #region "ICommands"
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        #endregion

        #region CONSTRUCTOR E INICIALIZACION
        public MultiFirmaIndividualFirmaViewModel() { }

        /// <summary>
        /// RegistrarFirmarFirmaIndividualFlat runs whenever InicializarOperacion returns, including
        /// after it has navigated to the error screen. Only a thrown exception skips it.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                await InicializarOperacion();

                RegistrarFirmarFirmaIndividualFlat();
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region "Getters y Setters"        
        /// <summary>
        /// Assigned only after a start response without Error. While it is null,
        /// CanExecuteFirmarCommand keeps signing disabled.
        /// </summary>
        public FirmaIdentidadViewModel Firma { get => _firma; set => SetProperty(ref _firma, value); }
        #endregion
        #region Command Bindings
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () =>
                {
                    await ExecuteFirmarCommand();
                },
                    () => CanExecuteFirmarCommand()
                );
            }
        }
        #endregion

        #region Command Execute   
        /// <summary>
        /// Firma.Firmar returns the finish data, and a null result ends the command with no service
        /// call. A FirmaIdentidadException carries its own OperacionFirmaFinalizar, whose code,
        /// text, second factor and token are still sent to the finish call.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                OperacionFirmaFinalizar firmaFinalizar = await Firma.Firmar();
                if (firmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(firmaFinalizar);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                _log.LogDebug("Error firmando " + ex.Message);
                // Resolved from the IoC container at the moment of failure rather than held in a
                // field.
                IMultifirmaManager _multifirmaManager = Mvx.IoCProvider.Resolve<IMultifirmaManager>();
                RegistrarFirmarErrorFirmaIndividualFlat(ex.Message);
                // Mirrors the request built in OnFinalizarFirmarOk, but it takes its values from
                // the exception's data. The operation id again comes from responseIniciar.
                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest()
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = ex.OperacionFirmaFinalizar.FirmaToken
                };

                // The finish call is wrapped in a delegate and handed to Firma together with the
                // screen title, rather than being awaited directly here.
                await Firma.OnFinalizarFirmarError(async () => { await _multifirmaManager.FinalizarOperacionMultifirmas(request); }, Title);
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
            }
            finally
            {
                // Clears the busy flag set at the top. OnFinalizarFirmarOk also clears it in its
                // own finally.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Stays false until InicializarOperacion has built Firma, then defers to Firma's own
        /// CanExecuteFirmar check.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }
        #endregion
        #region "Metodos Llamada a Servicio"
        /// <summary>
        /// Builds the start request from the argument list and the logged-in user's full name.
        /// </summary>
        public async Task InicializarOperacion()
        {
            Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma.IniciarOperacionMultifirmasRequest Request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma.IniciarOperacionMultifirmasRequest()
            {
                Operaciones = InputParameter.Operaciones,
                NombreCreador = App.Usuario.NombreCompleto
            };          

            responseIniciar = await Mvx.IoCProvider.Resolve<IMultifirmaManager>().IniciarOperacionMultifirmas(Request);

            // An error response records its message as the analytics error state and opens the
            // error screen. Firma is not built in that case.
            if (responseIniciar.Error)
            {
                RegistrarFirmarErrorFirmaIndividualFlat(responseIniciar.Mensaje);
                //La operación a firmar ya no existe, se muestra pantalla de operación incorrecta
                await _navigationService.Navigate<MultiFirmaIndividualErrorViewModel>(null);
            }
            else
            {
                // Copies only Error, Mensaje and UrlFirma. The operation id stays in
                // responseIniciar for the finish requests.
                OperacionFirmaIniciar operacionFirmaIniciar = new OperacionFirmaIniciar()
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma
                };
              
                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Assigning this screen's commands to Firma means that executing them through
                // Firma runs the handlers defined here.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;

                // Awaited inside Initialize, so IsBusy stays raised until the signing component
                // has finished initializing.
                await Firma.InicializarFirma();

            }
        }

        /// <summary>
        /// Success requires a non-null response that is not Rejected, and it leads to step-3
        /// tracking and the confirmation screen. For example, a response with Rejected = true, or
        /// no response at all, records the response message (null if there is no response) and
        /// opens the error screen.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IMultifirmaManager _multifirmaManager = Mvx.IoCProvider.Resolve<IMultifirmaManager>();
                Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest Request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken,
                };

                var responseFinalizar = await _multifirmaManager.FinalizarOperacionMultifirmas(Request);
                if (responseFinalizar != null && !responseFinalizar.Rejected)
                {
                    RegistrarFirmarCorrectaFirmaIndividualFlat();
                    await _navigationService.Navigate<MultiFirmaIndividualConfirmacionViewModel>(null);
                }
                else
                {
                    RegistrarFirmarErrorFirmaIndividualFlat(responseFinalizar?.Mensaje);
                    await _navigationService.Navigate<MultiFirmaIndividualErrorViewModel>(null);
                }
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);

            }
            finally
            {
                IsBusy = false;
            }
        }
       
        #endregion
        #region "ICommands"
        /// <summary>
        /// Created lazily. Each execution flips ClaveFirmaVisible, for example from false to true
        /// on the first tap.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
      
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            // The property name passed explicitly is the one raised in the change notification.
            set => SetProperty(ref claveFirmaVisible, value, nameof(ClaveFirmaVisible));
        }

        private bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value, nameof(ClaveSMSVisible));
        }
        #endregion
        #region Command Bindings
        private IMvxAsyncCommand _reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                return _reenviarSMSCommand = _reenviarSMSCommand ?? new MvxAsyncCommand(async () =>
                {
                    await ExecuteReenviarSMSCommand();
                },
                    () => CanExecuteReenviarSMSCommand()
                    );
            }
        }
        #endregion

        #region Command Execute   
        /// <summary>
        /// Raises IsBusy, waits 100 ms, then asks Firma to resend. The finally block clears the
        /// flag even if the resend throws.
        /// </summary>
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                await Task.Delay(100);
                await Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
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


       

        #region Analytics - AdobeDataLayer
        /// <summary>
        /// Returns no dictionary. This screen's analytics go through the explicit TrackState calls
        /// below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
     


        /// <summary>
        /// Step 2 with status in progress. The transaction id and the process term, origin and
        /// detail come from InputParameter.Flat, and each is null when Flat is absent.
        /// </summary>
        private void RegistrarFirmarFirmaIndividualFlat()
        {
            TrackState(
                new DataLayerBuilder()
                   .WithSubsections("firma", "operaciones pendientes de firma", "firma individual", "2 firma", "", "")
                   .WithProductType("firma")
                   .WithProductArea(App.Usuario.TipoUsuario.ToString())
                   .WithTransactionID(InputParameter?.Flat?.TransactionId)
                   .WithProcessStep("2")
                   .WithProcessType("firma")
                   .WithProcessName("operaciones pendientes firma individual")
                   .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                   .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                   .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                   .WithProcessDetail(InputParameter?.Flat?.ProcessDetail)
                   .WithEvent(2, InputParameter?.Flat?.TransactionId)
                   .Build()
             );
        }
        /// <summary>
        /// Step 3 with status completed and event 13. It is recorded only after a finish response
        /// that is non-null and not rejected.
        /// </summary>
        private void RegistrarFirmarCorrectaFirmaIndividualFlat()
        {
            TrackState(
             new DataLayerBuilder()
                .WithSubsections("firma", "operaciones pendientes de firma", "firma individual", "3 operacion ok", "", "")
                .WithProductType("firma")
                .WithProductArea(App.Usuario.TipoUsuario.ToString())
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("3")
                .WithProcessType("firma")
                .WithProcessName("operaciones pendientes firma individual")
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_COMPLETADO)
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProcessDetail(InputParameter?.Flat?.ProcessDetail)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build()
             );
        }

        /// <summary>
        /// The error state puts the message in the fourth subsection slot, where the other states
        /// have a step label. It sets no process step, status or event.
        /// </summary>
        private void RegistrarFirmarErrorFirmaIndividualFlat(string mensaje)
        {
            TrackState(
             new DataLayerBuilder()
                .WithSubsections("firma", "operaciones pendientes de firma", "firma individual", mensaje, "", "")
                .WithProductType("firma")
                .WithProductArea(App.Usuario.TipoUsuario.ToString())
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("firma")
                .WithProcessName("operaciones pendientes firma individual")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProcessDetail(InputParameter?.Flat?.ProcessDetail)
                .Build()
             );
        }
        #endregion
    }

}
