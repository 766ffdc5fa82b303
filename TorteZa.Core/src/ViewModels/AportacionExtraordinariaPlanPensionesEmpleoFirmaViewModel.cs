/*
 * Starts and signs an extraordinary contribution to an employment pension plan. Initialize calls
 * InicializarOperacion, which asks IPlanesEmpleoAportacionManager to start the operation for the
 * given id and keeps the response in responseIniciar. On success it builds a
 * FirmaIdentidadViewModel from the signing URL and message, and wires this screen's FirmarCommand
 * and ReenviarSMSCommand into it. On an error flag it navigates to the Error screen. FirmarCommand
 * runs Firma.Firmar and then OnFinalizarFirmarOk, which sends the finalize request using
 * responseIniciar's id. On Finalizada it deletes private data, sends step-6 analytics and opens
 * the Confirmacion screen; otherwise it opens the Error screen.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Aportaciones;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AportacionExtraordinariaPlanPensionesEmpleoFirmaViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// The contribution data entered in earlier steps. It is passed on unchanged to the
        /// Confirmacion screen after a successful signature.
        /// </summary>
        public AportacionExtraordinariaPlanPensionesEmpleoItemViewModel DatosAportacionExtraordinaria { get; set; }
        /// <summary>
        /// Sent as IdOperacion in the start request; later steps use the id returned in
        /// responseIniciar, not this value.
        /// </summary>
        public Guid IdOperacion { get; set; }

        public AportacionExtraordinariaPlanPensionesEmpleoFirmaViewModelArgs() : base() { }
    }

    public class AportacionExtraordinariaPlanPensionesEmpleoFirmaViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaPlanPensionesEmpleoFirmaViewModelArgs>
    {
        /// <summary>
        /// Set only by InicializarOperacion and read by both finalize paths for their OperacionId.
        /// It stays null if the start request threw.
        /// </summary>
        private IniciarAportacionExtraordinariaPlanEmpleoResponse responseIniciar;


        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public AportacionExtraordinariaPlanPensionesEmpleoFirmaViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Runs inside the try. A failure to start the operation goes to
                // HandleTalvotixError and leaves Firma null, and that keeps FirmarCommand
                // disabled.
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

        private FirmaIdentidadViewModel _firma;
        /// <summary>
        /// Built only when the start request returns no error. While it is null,
        /// CanExecuteFirmarCommand returns false.
        /// </summary>
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                _firmarCommand ??= new MvxAsyncCommand(async () => await ExecuteFirmarCommand(),
                    () => CanExecuteFirmarCommand());
                return _firmarCommand;
            }
        }

        /// <summary>
        /// IsBusy is set here, and both this finally and the one in OnFinalizarFirmarOk clear it
        /// again.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // A null result from Firmar skips finalization and navigation, and only IsBusy is
                // reset.
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                {
                    // OnFinalizarFirmarOk catches its own exceptions, so a failed finalize call
                    // does not reach the catch blocks below.
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                {
                    _log.LogDebug("Error firmando " + fex.Message);
                    IPlanesEmpleoAportacionManager _planesEmpleoAportacionManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>();
                    var request = new FinalizarOperacionRequest()
                    {
                        ErrorCode = fex.OperacionFirmaFinalizar.ErrorCode,
                        ErrorText = fex.OperacionFirmaFinalizar.ErrorText,
                        OperacionId = responseIniciar.IdOperacion.ToString(),
                        SegundoFactor = fex.OperacionFirmaFinalizar.SegundoFactor,
                        Token = fex.OperacionFirmaFinalizar.FirmaToken
                    };
                    // The finalize call is not made here. It is wrapped in a delegate and handed
                    // to Firma.OnFinalizarFirmarError together with the screen title.
                    await Firma.OnFinalizarFirmarError(async () => {
                        await _planesEmpleoAportacionManager.FinalizarAportacionPlanEmpleo(request);
                    }, Title);
                }
                // Analytics for the signing error are sent only after Firma's error handling
                // returns; if that handling throws, this line is not reached.
                RegistrarError(fex);
            }
            catch (Exception ex)
            {
                // Any other exception is shown through the shared handler first and then recorded
                // as an analytics error.
                await HandleTalvotixError(ex, false);
                RegistrarError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Both conditions are required: a Firma instance must exist, and its own CanExecuteFirmar
        /// check must pass.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        /// <summary>
        /// Public and awaited by Initialize inside its try, so an exception from the manager or
        /// from InicializarFirma ends up in HandleTalvotixError.
        /// </summary>
        public async Task InicializarOperacion()
        {

            IPlanesEmpleoAportacionManager _planesEmpleoAportacionManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>();
            IniciarAportacionExtraordinariaPlanEmpleoRequest request = new IniciarAportacionExtraordinariaPlanEmpleoRequest()
            {
                IdOperacion = InputParameter.IdOperacion
            };
            // responseIniciar is assigned before its Error flag is checked, so the returned id is
            // kept even on the error branch.
            IniciarAportacionExtraordinariaPlanEmpleoResponse response = await _planesEmpleoAportacionManager.IniciarAportacionPlanEmpleo(request);
            responseIniciar = response;
            if (!responseIniciar.Error)
            {
                // Copies only Error, Mensaje and UrlFirma from the start response into the object
                // that FirmaIdentidadViewModel.GetInstance receives.
                OperacionFirmaIniciar aux = new OperacionFirmaIniciar();
                aux.Error = responseIniciar.Error;
                aux.Mensaje = responseIniciar.Mensaje;
                aux.UrlFirma = responseIniciar.UrlFirma;

                Firma = FirmaIdentidadViewModel.GetInstance(aux,
                     GetLocalizedText("Continuar"),
                     GetLocalizedText("Firma")
                );
                // The Firma view model gets this screen's commands, so triggering its sign or
                // resend action runs ExecuteFirmarCommand or ExecuteReenviarSMSCommand here.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                // Called after both commands are assigned, so InicializarFirma already sees them
                // wired.
                await Firma.InicializarFirma();
            }
            else
            {
                // An error flag in the start response leads straight to the Error screen, and
                // Firma stays null.
                await _navigationService.Navigate<AportacionExtraordinariaPlanPensionesEmpleoErrorViewModel>();
            }
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IPlanesEmpleoAportacionManager _planesEmpleoAportacionManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>();
                FinalizarOperacionRequest request = new FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                // Only EstadoFirma decides the outcome: Finalizada moves on to confirmation, and
                // every other state goes to the Error screen.
                FinalizarAportacionExtraordinariaPlanEmpleoResponse response = await _planesEmpleoAportacionManager.FinalizarAportacionPlanEmpleo(request);
                if (response.EstadoFirma == EstadoFirmaAportacionExtraordinariaPlanEmpleo.Finalizada)
                {
                    // Private data is deleted through IFileService before analytics are sent and
                    // before navigation.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                    AportacionExtraordinariaPlanPensionesEmpleoConfirmacionViewModelArgs args = new AportacionExtraordinariaPlanPensionesEmpleoConfirmacionViewModelArgs()
                    {
                        DatosAportacionExtraordinaria = InputParameter?.DatosAportacionExtraordinaria,
                        IdOperacion = new Guid(responseIniciar.IdOperacion),
                        Flat = InputParameter?.Flat
                    };
                    // The step-6 analytics event is sent only on a Finalizada response.
                    RegistrarFirma();
                    await _navigationService.Navigate<AportacionExtraordinariaPlanPensionesEmpleoConfirmacionViewModel, AportacionExtraordinariaPlanPensionesEmpleoConfirmacionViewModelArgs>(args);
                }
                else
                {
                    await _navigationService.Navigate<AportacionExtraordinariaPlanPensionesEmpleoErrorViewModel>();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
                RegistrarError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region VisualizarClaves
        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                return visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
            }
        }

        /// <summary>
        /// Flips visibility on each call, so two executions bring it back to its starting state.
        /// </summary>
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private IMvxCommand visualizarClaveSMSCommand;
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

        private bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { SetProperty(ref claveFirmaVisible, value); }
        }

        private bool claveSMSVisible;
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
                _reenviarSMSCommand ??= new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(),
                () => CanExecuteReenviarSMSCommand());
                return _reenviarSMSCommand;
            }
        }

        /// <summary>
        /// After IsBusy is set it waits 100 ms, then asks Firma to resend the SMS.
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
        /// Returns null; analytics are sent through TrackState in RegistrarFirma and
        /// RegistrarError.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarFirma()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                              .WithSubsections("planes de empleo", "aportaciones", "aportacion extraordinaria", "6 firma", "", "")
                              .WithProductName(InputParameter?.Flat?.ProductName)
                              .WithProcessStep("6")
                              .WithProductType("planes de empleo")
                              .WithProductCode("")
                              .WithProcessType("contratacion")
                              .WithProcessName(InputParameter?.Flat?.ProcessName)
                              .WithProcessStatus("en curso")
                              .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                              .WithTransactionID(InputParameter?.Flat?.TransactionId)
                              .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                              .WithEvent(6, InputParameter?.Flat?.TransactionId)
                              .Build());
        }
        /// <summary>
        /// Builds the page content type as "error:error:" plus GetErrorType(ex) and puts
        /// GetErrorMessage(ex) in the fifth subsection level. No process step, status, quantity,
        /// transaction id or event is set.
        /// </summary>
        private void RegistrarError(Exception ex)
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                              .WithPageContentType("error:error:" + AdobeAnalyticsService.DataLayerBuilder.GetErrorType(ex))
                              .WithSubsections("planes de empleo", "aportaciones", "aportacion extraordinaria", "error", AdobeAnalyticsService.DataLayerBuilder.GetErrorMessage(ex), "")
                              .WithProductName(InputParameter?.Flat?.ProductName)
                              .WithProductType("planes de empleo")
                              .WithProductCode("")
                              .WithProcessType("contratacion")
                              .WithProcessName(InputParameter?.Flat?.ProcessName)
                              .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)

                              .Build());
        }

    }
}
