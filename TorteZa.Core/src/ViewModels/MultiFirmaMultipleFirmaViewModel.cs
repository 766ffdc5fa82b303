/*
 * Drives the signing step for several pending operations at once. Initialize asks the multifirma
 * manager to start one operation covering InputParameter.Operaciones. If that succeeds, it builds
 * a FirmaIdentidadViewModel from the returned signing URL and points its sign and resend-SMS
 * buttons at this view model's commands. A signing result from Firma.Firmar is sent back to the
 * manager to finish the operation, and the response decides between the confirmation and the error
 * screen. A FirmaIdentidadException instead reports the failure through
 * Firma.OnFinalizarFirmarError. The IdOperacion kept in responseIniciar links the start and finish
 * calls, and each step records a tracking state.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Services;
using TorteZa.Core.JaltatixManagers;
using Newtonsoft.Json;
using TorteZa.Core.Models.Jaltatix;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma;
using MvvmCross.Plugin.JsonLocalization;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaMultipleFirmaViewModel : BaseReturnableWizardViewModel<MultiFirmaMultipleFirmaViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        /// <summary>
        /// Result of starting the operation. Its IdOperacion becomes the OperacionId of both finish
        /// requests. Firma is only created after this is assigned, and FirmarCommand needs Firma,
        /// so signing cannot run before this is set.
        /// </summary>
        private IniciarOperacionResponse? responseIniciar;
        public override bool UsarAspaParaCancelar => true;

        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        private IMvxAsyncCommand _reenviarSMSCommand;
        public MultiFirmaMultipleFirmaViewModel() : base()
        {
        }

        /// <summary>
        /// IsBusy covers the whole start call. Any exception goes to HandleTalvotixError with true,
        /// whereas the command handlers below pass false.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                await InicializarOperacion();

                // Runs after InicializarOperacion even when that method returned early on an error
                // response, so step 3 is tracked in both cases.
                RegistrarFirmarFirmaMultipleFlat();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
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
                SetProperty(ref _firma, value);
            }
        }
        public IMvxAsyncCommand FirmarCommand
        {
            // Created once and cached. The same instance is handed to Firma in
            // InicializarOperacion, so the sign button inside the sub-view runs
            // ExecuteFirmarCommand here.
            get => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));
        }
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // A null result ends the command quietly, without finishing the operation or
                // navigating.
                var operacionFirmaFinalizar = await Firma.Firmar();

                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                {
                    // The exception still carries an OperacionFirmaFinalizar. Its error code,
                    // text, second factor and token are forwarded, so the manager learns how the
                    // signing ended even on failure.
                    _log.LogDebug($"Error firmando {ex.Message}");
                    RegistrarFirmarErrorFirmaMultipleFlat(ex.Message);

                    var _multifirmaManager = Mvx.IoCProvider.Resolve<IMultifirmaManager>();

                    var request = new FinalizarOperacionRequest
                    {
                        ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                        ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                        OperacionId = responseIniciar.IdOperacion.ToString(),
                        SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                        Token = ex.OperacionFirmaFinalizar.FirmaToken,
                    };

                    // The finish request is not awaited here. It is wrapped in a delegate and
                    // handed to Firma.OnFinalizarFirmarError together with Title.
                    await Firma.OnFinalizarFirmarError(async () => { await _multifirmaManager.FinalizarOperacionMultifirmas(request); }, Title);
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private Boolean CanExecuteFirmarCommand()
        {
            // Both checks are needed: until InicializarOperacion succeeds Firma is null, so the
            // command reports it cannot execute.
            return Firma != null && Firma.CanExecuteFirmar(); 
        }
        /// <summary>
        /// Starts the operation for every operation in the input, with the user's full name as
        /// creator. On success it prepares the signing sub-view-model.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var request = new IniciarOperacionMultifirmasRequest
            {
                Operaciones = InputParameter.Operaciones,
                NombreCreador = App.Usuario.NombreCompleto
            };
            responseIniciar = await Mvx.IoCProvider.Resolve<IMultifirmaManager>().IniciarOperacionMultifirmas(request);

            // On an error response the error screen opens and Firma stays null, which keeps
            // FirmarCommand disabled.
            if (responseIniciar.Error)
            {
                RegistrarFirmarErrorFirmaMultipleFlat(responseIniciar.Mensaje);
                await _navigationService.Navigate<MultiFirmaIndividualErrorViewModel>();
                return;
            }
            else
            {
                // Only Error, Mensaje and UrlFirma are copied into the shape
                // FirmaIdentidadViewModel takes. Error is false here because this is the non-error
                // branch.
                var _iniciarFirmaResponse = new OperacionFirmaIniciar
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma,
                };

                Firma = FirmaIdentidadViewModel.GetInstance(_iniciarFirmaResponse, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // The commands are attached before InicializarFirma runs, so the sub-view is bound
                // to this view model's handlers from the start.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                await Firma.InicializarFirma();
            }
        }
        /// <summary>
        /// Builds the finish request from the signing result plus the id from responseIniciar. A
        /// non-null, non-rejected response counts as success and opens the confirmation screen; any
        /// other response leads to the error screen. Its finally clears IsBusy, and the caller's
        /// finally clears it again.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var _multifirmaManager = Mvx.IoCProvider.Resolve<IMultifirmaManager>();

                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken,
                };
                var responseFinalizar = await _multifirmaManager.FinalizarOperacionMultifirmas(request);

                if (responseFinalizar != null && !responseFinalizar.Rejected)
                {
                    RegistrarFirmarCorrectaFirmaMultipleFlat();
                    await _navigationService.Navigate<MultiFirmaIndividualConfirmacionViewModel>();
                }
                else
                {
                    RegistrarFirmarErrorFirmaMultipleFlat(responseFinalizar.Mensaje);
                    await _navigationService.Navigate<MultiFirmaIndividualErrorViewModel>();
                }
            }
            catch (Exception e)
            {
               await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(() => ExecuteVisualizarClaveFirmaCommand()));
        }

        /// <summary>
        /// Each call flips the flag, so repeated taps alternate between showing and hiding the
        /// signing key.
        /// </summary>
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand
        {
            get => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(() => ExecuteVisualizarClaveSMSCommand()));
        }

        /// <summary>
        /// Same toggle for the SMS code's visibility.
        /// </summary>
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }

            set
            {
                SetProperty(ref claveFirmaVisible, value);
            }
        }

        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }

            set
            {
                SetProperty(ref claveSMSVisible, value);
            }
        }
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get => _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(), () => CanExecuteReenviarSMSCommand()));
        }
        /// <summary>
        /// Sets IsBusy, waits 100 ms and then asks Firma to resend the SMS. Failures go to the
        /// shared error handler with false.
        /// </summary>
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                await Task.Delay(100);
                await Firma.ReenviarSMS();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Always true, so the resend button is never disabled by this command.
        /// </summary>
        private Boolean CanExecuteReenviarSMSCommand()
        {
            return true;
        }
        /// <summary>
        /// Returns null. This screen's tracking goes through the TrackState calls in the Registrar
        /// methods below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        /// <summary>
        /// Tracks step 3 as in progress with event 3. Transaction id, term, origin and detail come
        /// from InputParameter.Flat with null-propagation, so a missing Flat passes null for those
        /// fields.
        /// </summary>
        private void RegistrarFirmarFirmaMultipleFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("firma", "operaciones pendientes de firma", "multifirma", "3 firma", "", "")
                .WithProductType("firma")
                .WithProductArea(App.Usuario.TipoUsuario.ToString())
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("3")
                .WithProcessType("firma")
                .WithProcessName("operaciones pendientes firma multifirma")
                .WithProcessStatus(AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProcessDetail(InputParameter?.Flat?.ProcessDetail)
                .WithEvent(3, InputParameter?.Flat?.TransactionId)
                .Build());
        }
        /// <summary>
        /// Tracks step 4 as completed with event 13. It is called only after a finish response that
        /// is non-null and not rejected.
        /// </summary>
        private void RegistrarFirmarCorrectaFirmaMultipleFlat()
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("firma", "operaciones pendientes de firma", "multifirma", "4 operacion ok", "", "")
                .WithProductType("firma")
                .WithProductArea(App.Usuario.TipoUsuario.ToString())
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("4")
                .WithProcessType("firma")
                .WithProcessName("operaciones pendientes firma multifirma")
                .WithProcessStatus(AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_COMPLETADO)
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProcessDetail(InputParameter?.Flat?.ProcessDetail)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
        }
        /// <summary>
        /// Error variant: the message takes the fourth subsection slot, and no step, status or
        /// event is set.
        /// </summary>
        private void RegistrarFirmarErrorFirmaMultipleFlat(String mensaje)
        {
            TrackState(new DataLayerBuilder()
                .WithSubsections("firma", "operaciones pendientes de firma", "multifirma", mensaje, "", "")
                .WithProductType("firma")
                .WithProductArea(App.Usuario.TipoUsuario.ToString())
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("firma")
                .WithProcessName("operaciones pendientes firma multifirma")
                .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProcessDetail(InputParameter?.Flat?.ProcessDetail)
                .Build());
        }
    }
}
