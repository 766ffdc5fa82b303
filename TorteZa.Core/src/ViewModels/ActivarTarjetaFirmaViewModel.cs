/*
 * Runs the signing step of card activation: it starts the activation operation, embeds a
 * FirmaIdentidadViewModel that collects the signature, and finalizes the activation once the user
 * signs. Initialize starts the operation with the IdOperacion from the previous step and builds
 * Firma from the returned signing URL. FirmarCommand is shared with Firma; it asks Firma to sign
 * and passes the result to OnFinalizarFirmarOk, which finalizes, deletes private file data and
 * opens the confirmation screen. Errors reported in a response open ActivarTarjetaErrorViewModel,
 * signing failures go to Firma's retry handling, and each stage records an analytics state built
 * from the Flat data.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MimeTypes;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries what the signing step needs from earlier steps. IdOperacion and
    /// InfoDocumentoIneTarjetaResponse have internal setters, so only code in this assembly can
    /// fill them, and both are passed on to the confirmation step.
    /// </summary>
    public class ActivarTarjetaFirmaViewModelArgs : BaseViewModelArgs
    {        
        public TarjetaManagerModel TarjetaProduct { get; set; }
        public string Cvv {  get; set; }
        public Guid IdOperacion { get; internal set; }
        public GetInfoDocumentoIneTarjetaResponse InfoDocumentoIneTarjetaResponse { get; internal set; }
    }

    public class ActivarTarjetaFirmaViewModel : BaseReturnableWizardViewModel<ActivarTarjetaFirmaViewModelArgs>
    {
        private IniciarOperacionResponse responseIniciar;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public ActivarTarjetaFirmaViewModel()
        {      
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                Title = GetLocalizedText(nameof(Title));
                   
                // Order matters: Firma only exists after InicializarOperacion succeeds, and the
                // step-3 analytics state is recorded afterwards. That state is recorded even when
                // the operation returned an error and the error screen was opened.
                IsBusy = true;                                                
                await InicializarOperacion();
                FirmarTarjetaFlat();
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
        /// Embedded signing view model. It stays null until the operation starts without error,
        /// which keeps FirmarCommand disabled.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get
            {
                return _firma;
            }

            set
            {
                SetProperty(ref _firma, value);
            }
        }    

        public async Task InicializarOperacion()
        {
            string tarjeta = InputParameter.TarjetaProduct.Numero;
            ITarjetasOperatoriaManager _tarjetaOperatoriaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
            // Starts the activation with the operation id from the earlier simulation; the
            // response supplies the signing URL and its own IdOperacion for the signature.
            IniciarOperacionResponse response = await _tarjetaOperatoriaManager.IniciarActivacionTarjetaV2(tarjeta, new IniciarActivacionTarjetaV2Request
            {
                IdOperacion = this.InputParameter.IdOperacion,
            });

            // A reported error opens the error screen with the service message and returns before
            // Firma is created, so nothing can be signed on this page.
            if (response.Error)
            {
                await _navigationService.Navigate<ActivarTarjetaErrorViewModel, ActivarTarjetaErrorViewModelArgs>(new ActivarTarjetaErrorViewModelArgs { MensajeError = response.Mensaje });
                return;
            }

            OperacionFirmaIniciar operacionFirmaIniciar = new OperacionFirmaIniciar
            {
                Error = response.Error,
                IdOperacion = response.IdOperacion,
                Mensaje = response.Mensaje,
                UrlFirma = response.UrlFirma,
            };
            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("CambiarModalidadPago"));
            // Firma is given this page's command, so invoking it from Firma runs
            // ExecuteFirmarCommand here.
            Firma.FirmarCommand = this.FirmarCommand;
            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Finalizes the activation with the signed operation data. On success it records the OK
        /// state, deletes private file data, opens the confirmation screen with the returned Pin
        /// and Referencia, and only then records the summary state. A response error opens the
        /// error screen with ErrorMessage. Exceptions are handled and tracked here, so they do not
        /// reach ExecuteFirmarCommand's general catch.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                string tarjeta = InputParameter.TarjetaProduct.Numero;
                ITarjetasOperatoriaManager _tarjetaOperatoriaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
                FinalizarActivacionTarjetaV2Response response = await _tarjetaOperatoriaManager.FinalizarActivacionTarjetaV2(tarjeta, operacionFirmaFinalizar.ToServiceRequest());

                if (!response.Error)
                {
                    OperacionOKTarjetaFlat();
                    IFileService _fileService = Mvx.IoCProvider.Resolve<IFileService>();
                    _fileService.DeletePrivateData();
                    ActivarTarjetaConfirmacionViewModelArgs args = new ActivarTarjetaConfirmacionViewModelArgs()
                    {
                        Flat = InputParameter?.Flat,
                        TarjetaProduct = InputParameter.TarjetaProduct,
                        IdOperacion = InputParameter.IdOperacion,
                        Cvv = InputParameter.Cvv,
                        Pin = response.Pin,
                        Referencia = response.Referencia,
                        InfoDocumentoIneTarjetaResponse = InputParameter.InfoDocumentoIneTarjetaResponse,
                    };
                    await _navigationService.Navigate<ActivarTarjetaConfirmacionViewModel, ActivarTarjetaConfirmacionViewModelArgs>(args);

                    // Recorded after the confirmation navigation has been awaited, so the summary
                    // state follows the OK state.
                    ResumenActivarTarjetaFlat();
                }
                else
                {
                    await _navigationService.Navigate<ActivarTarjetaErrorViewModel, ActivarTarjetaErrorViewModelArgs>(new ActivarTarjetaErrorViewModelArgs { MensajeError = response.ErrorMessage });
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
                // Tracking runs after the error is handled and uses the exception's type and
                // message.
                OperacionErrorTarjetaFlat(ex);
            }
        }



        private IMvxAsyncCommand _firmarCommand;

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(),
                    CanExecuteFirmarCommand));
            }
        }

        /// <summary>
        /// If Firma.Firmar() returns null, the command finishes without finalizing or navigating.
        /// IsBusy stays true through the whole finalization because OnFinalizarFirmarOk runs inside
        /// this try.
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

                // A signing failure carries the OperacionFirmaFinalizar needed to retry. It is
                // logged and tracked, then handed to Firma together with a callback and the page
                // title.
                _log.LogDebug($"Error firmando {fex.Message}");
                ITarjetasOperatoriaManager _tarjetaOperatoriaManager = Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>();
                // The null-conditional access leaves tarjeta null when the card is missing; the
                // callback captures that value and the manager instance.
                string tarjeta = InputParameter?.TarjetaProduct?.Numero;
                OperacionErrorTarjetaFlat(fex);
                // The retry callback calls FinalizarActivacionTarjetaV2, as the success path does.
                await Firma.OnFinalizarFirmarError(async () => await _tarjetaOperatoriaManager.FinalizarActivacionTarjetaV2(tarjeta, fex.OperacionFirmaFinalizar.ToServiceRequest()), Title);

                return;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }


        private bool CanExecuteFirmarCommand()
        {
            // Stays false until InicializarOperacion has created Firma, then follows Firma's own
            // rule.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        IMvxCommand visualizarClaveFirmaCommand;

        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                return visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
            }
        }

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Flips the signing key's visibility on each call; this flag and ClaveSMSVisible are
            // independent.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        IMvxCommand visualizarClaveSMSCommand;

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

        private bool claveFirmaVisible = false;
        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { SetProperty(ref claveFirmaVisible, value); }
        }

        private bool claveSMSVisible = false;
        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value); }
        }
        private IMvxAsyncCommand _reenviarSMSCommand;

        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                return _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(),
                    CanExecuteReenviarSMSCommand));
            }
        }

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(100);
                // Relies on the Firma built by InicializarOperacion; if Firma is null, the
                // resulting exception goes to HandleTalvotixError.
                await Firma.ReenviarSMS();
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

        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }
        /// <summary>
        /// Records the step 3 "en curso" state with event 3, keyed by the Flat transaction id. When
        /// Flat is null, the product, origin and id are sent as null.
        /// </summary>
        public void FirmarTarjetaFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "activar", "3 firma")
                .WithProductName(InputParameter.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessName("activar tarjeta")
                .WithProcessStatus("en curso")
                .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                .WithEvent(3, InputParameter.Flat?.TransactionId)
                .Build());
        }
        /// <summary>
        /// Records the step 4 "completado" state with event 13 and adds the transaction id as its
        /// own field.
        /// </summary>
        public void OperacionOKTarjetaFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "activar", "4 operacion ok")
                .WithProductName(InputParameter.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithProcessStep("4")
                .WithProcessType("operativa cliente")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessName("activar tarjeta")
                .WithProcessStatus("completado")
                .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                .WithEvent(13, InputParameter.Flat?.TransactionId)
                .Build());
        }
        /// <summary>
        /// Records the summary state with an empty process step and no event, after the
        /// confirmation screen opens.
        /// </summary>
        public void ResumenActivarTarjetaFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "activar", "resumen operacion")
                .WithProductName(InputParameter.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithProcessStep("")
                .WithProcessType("operativa cliente")
                .WithTransactionID(InputParameter.Flat?.TransactionId)
                .WithProcessName("activar tarjeta")
                .WithProcessStatus("completado")
                .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                .Build());
        }

        /// <summary>
        /// Error state whose content type and subsection both carry the given text; for example,
        /// "timeout" gives the content type "error:timeout".
        /// </summary>
        public void OperacionErrorTarjetaFlat(string error)
        {
            TrackState(new DataLayerBuilder()
                .WithPageContentType($"error:{error}")
                .WithSubsections("tarjetas", "activar", "error", error)
                .WithProductType("tarjetas")
                .WithProductName(InputParameter.Flat?.ProductName)
                .WithProcessType("operativa cliente")
                .WithProcessName("activar tarjeta")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }

        /// <summary>
        /// Records the same error state as the string overload, but takes the type and message from
        /// DataLayerBuilder helpers applied to the exception. It is called after a failed
        /// finalization and after a signing failure.
        /// </summary>
        public void OperacionErrorTarjetaFlat(Exception ex)
        {

            TrackState(new DataLayerBuilder()
                .WithPageContentType($"error:{DataLayerBuilder.GetErrorType(ex)}")
                .WithSubsections("tarjetas", "activar", "error", DataLayerBuilder.GetErrorMessage(ex))
                .WithProductType("tarjetas")
                .WithProductName(InputParameter.Flat?.ProductName)
                .WithProcessType("operativa cliente")
                .WithProcessName("activar tarjeta")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }

    }
}
