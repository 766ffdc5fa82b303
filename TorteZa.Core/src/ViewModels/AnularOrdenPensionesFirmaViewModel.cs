/*
 * Runs the signing step of cancelling a pension plan order. On initialization it starts the server
 * operation that matches the selected order's type, builds a signature view model from the
 * response and hands it this class's command. When the user signs, the signature result is sent to
 * the matching finalize call, and the response decides between the confirmation and error screens.
 * The order's TipoOperacionPlanes picks the branch in initialization, in the signing error path
 * and in finalization, so these three must handle the same three types. Analytics events record
 * the start of the step, its success and its errors.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using Refit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Step of a wizard whose input arguments carry the selected order, the selected account and
    /// the analytics data (Flat) that are passed on to the confirmation screen.
    /// </summary>
    public class AnularOrdenPensionesFirmaViewModel : BaseWizardViewModel<AnularOrdenPensionesFirmaViewModelArgs>
    {
        /// <summary>
        /// Signature sub view model; stays null until InicializarOperacion gets a response without
        /// error, which keeps the command disabled.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        /// <summary>
        /// Created lazily, so every read of FirmarCommand returns the same instance that was handed
        /// to Firma.
        /// </summary>
        private IMvxAsyncCommand _firmarCommand;

        public AnularOrdenPensionesFirmaViewModel() : base()
        {
        }

        /// <summary>
        /// Sets up the signature before the view uses it; the busy flag is cleared in the finally
        /// block whether or not the setup throws.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await InicializarOperacion();

                // Runs whenever InicializarOperacion returns normally, including when it returned
                // early for an unknown type or after going to the error screen.
                RegistrarInicioFirmaFlat();
            }
            catch (Exception ex)
            {
                // Catches any exception from starting the operation, such as the Guid constructor
                // rejecting an order Id that is null or not a valid GUID.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        /// <summary>
        /// The can-execute check is handed to CanExecuteFirmarCommand, so the command depends on
        /// the state of Firma.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => { await ExecuteFirmarCommand(); }, CanExecuteFirmarCommand));

        /// <summary>
        /// Drives one signing attempt: the signature's own failures go to Firma's error handling,
        /// and any other exception goes to the shared error handler.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                OperacionFirmaFinalizar operacionFirmaFinalizar = null;

                try
                {
                    // A null result ends the attempt quietly. OnFinalizarFirmarOk catches its own
                    // exceptions, so they never reach the catch blocks below.
                    operacionFirmaFinalizar = await Firma.Firmar();
                    if (operacionFirmaFinalizar != null)
                        await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
                catch (FirmaIdentidadException fex)
                {
                    // The static type of fex makes the call below use the FirmaIdentidadException
                    // overload of RegistrarFirmaErrorFlat.
                    _log.LogDebug($"Error firmando {fex.Message}");
                    RegistrarFirmaErrorFlat(fex);
                    // The manager is resolved here so the callbacks below can capture it.
                    var _planesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
                    // Each branch passes Firma a callback that finalizes the operation with the
                    // signature data carried by the exception, using the same finalize method as
                    // the success path for that order type. An order of any other type gets no
                    // callback.
                    if (InputParameter?.OrdenSeleccionada.TipoOperacionPlanes == TipoOperacionPlanesEnum.AportacionPeriodica)
                    {
                        await Firma.OnFinalizarFirmarError(async () =>
                        {
                            await _planesManager.FinalizarSuspensionAportacionPeriodica(fex.OperacionFirmaFinalizar.ToServiceRequest());
                        }, Title);
                    }
                    else if (InputParameter?.OrdenSeleccionada.TipoOperacionPlanes == TipoOperacionPlanesEnum.AportacionPlan)
                    {
                        await Firma.OnFinalizarFirmarError(async () =>
                        {
                            await _planesManager.FinalizarAnularAportacionPlan(fex.OperacionFirmaFinalizar.ToServiceRequest());
                        }, Title);
                    }
                    else if (InputParameter?.OrdenSeleccionada.TipoOperacionPlanes == TipoOperacionPlanesEnum.TraspasoExterno)
                    {
                        await Firma.OnFinalizarFirmarError(async () =>
                        {
                            await _planesManager.FinalizarAnulacionTraspasoExterno(fex.OperacionFirmaFinalizar.ToServiceRequest());
                        }, Title);
                    }
                }
                catch (Exception ex)
                {
                    // Other exceptions are handled first and then recorded through the Exception
                    // overload of RegistrarFirmaErrorFlat.
                    await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
                    RegistrarFirmaErrorFlat(ex);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// False until InicializarOperacion has set Firma, and after that whatever the signature
        /// view model reports.
        /// </summary>
        private bool CanExecuteFirmarCommand() => Firma != null && Firma.CanExecuteFirmar();

        /// <summary>
        /// Requests differ by type: a periodic contribution sends only the order Id parsed as a
        /// Guid, a plan contribution adds the user's full name as creator and ordering party, and
        /// an external transfer sends the Id as the original operation id without parsing it.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var _planesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
            IniciarOperacionResponse iniciarOperacionResponse;

            if (InputParameter?.OrdenSeleccionada.TipoOperacionPlanes == TipoOperacionPlanesEnum.AportacionPeriodica)
            {
                IniciarSuspensionAportacionPeriodicaRequest request = new IniciarSuspensionAportacionPeriodicaRequest
                {
                    IdOperacion = new Guid(InputParameter?.OrdenSeleccionada.Id)
                };
                iniciarOperacionResponse = await _planesManager.IniciarSuspensionAportacionPeriodica(request);
            }
            else if (InputParameter?.OrdenSeleccionada.TipoOperacionPlanes == TipoOperacionPlanesEnum.AportacionPlan)
            {
                IniciarAnularAportacionPlanRequest request = new IniciarAnularAportacionPlanRequest
                {
                    IdOperacion = new Guid(InputParameter?.OrdenSeleccionada.Id),
                    NombreCreador = App.Usuario.NombreCompleto, 
                    NombreOrdenante = App.Usuario.NombreCompleto, 
                };
                iniciarOperacionResponse = await _planesManager.IniciarAnularAportacionPlan(request);
            }
            else if (InputParameter?.OrdenSeleccionada.TipoOperacionPlanes == TipoOperacionPlanesEnum.TraspasoExterno)
            {
                IniciarAnulacionTraspasoExternoRequest request = new IniciarAnulacionTraspasoExternoRequest
                {
                    IdOperacionOriginal = InputParameter?.OrdenSeleccionada.Id,
                    NombreCreador = App.Usuario.NombreCompleto,
                    NombreOrdenante = App.Usuario.NombreCompleto
                };
                iniciarOperacionResponse = await _planesManager.IniciarAnulacionTraspasoExterno(request);
            }
            else
            {
                // For any other order type, or a null input parameter, no operation starts and
                // Firma stays null.
                return;
            }

            // On a failed start the error screen is shown and no signature view model is built.
            if (iniciarOperacionResponse.Error)
            {
                await _navigationService.Navigate<AnularOrdenPensionesErrorViewModel>();
                return;
            }

            // Copies the start response into the shape the signature view model takes; Error is
            // always false here because of the check above.
            OperacionFirmaIniciar operacionfirmaIniciar = new OperacionFirmaIniciar()
            {
                Error = iniciarOperacionResponse.Error,
                Mensaje = iniciarOperacionResponse.Mensaje,
                UrlFirma = iniciarOperacionResponse.UrlFirma
            };

            // The localized texts are the labels passed to the signature view model.
            Firma = FirmaIdentidadViewModel.GetInstance(operacionfirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // Lets the signature view trigger this class's command, which calls Firma.Firmar and
            // then finalizes the order.
            Firma.FirmarCommand = FirmarCommand;

            //Inicializamos la firma
            await Firma.InicializarFirma();
        }
        /// <summary>
        /// Sends the signature result to the finalize call for the order type and moves to the
        /// confirmation or error screen based on the signature state in the response. An order of
        /// any other type returns with no navigation.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var _planesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
                FinalizarAnularOrdenResponse finalizarAnularOrdenResponse;

                if (InputParameter?.OrdenSeleccionada.TipoOperacionPlanes == TipoOperacionPlanesEnum.AportacionPeriodica)
                {
                    finalizarAnularOrdenResponse = await _planesManager.FinalizarSuspensionAportacionPeriodica(operacionFirmaFinalizar.ToServiceRequest());
                }
                else if (InputParameter?.OrdenSeleccionada.TipoOperacionPlanes == TipoOperacionPlanesEnum.AportacionPlan)
                {
                    finalizarAnularOrdenResponse = await _planesManager.FinalizarAnularAportacionPlan(operacionFirmaFinalizar.ToServiceRequest());
                }
                else if (InputParameter?.OrdenSeleccionada.TipoOperacionPlanes == TipoOperacionPlanesEnum.TraspasoExterno)
                {
                    finalizarAnularOrdenResponse = await _planesManager.FinalizarAnulacionTraspasoExterno(operacionFirmaFinalizar.ToServiceRequest());
                }
                else
                { 
                    return;
                }

                // Only OK counts as success here. Private data is deleted and the confirmation
                // screen shown only in that state, and any other state goes to the error screen.
                if (finalizarAnularOrdenResponse.EstadoFirma == EstadoFirmaPlanEnum.OK)
                {
                    //Borrar datos cifrados de local storage
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                    // The confirmation screen gets the same order, account and analytics data that
                    // this step received.
                    AnularOrdenPensionesConfirmacionViewModelArgs args = new AnularOrdenPensionesConfirmacionViewModelArgs()
                    {
                        OrdenSeleccionada = InputParameter?.OrdenSeleccionada,
                        CuentaSeleccionada = InputParameter?.CuentaSeleccionada,
                        Flat = InputParameter?.Flat
                    };
                    // The OK analytics event is sent only after navigation to the confirmation
                    // screen finishes, and only in the OK state.
                    await _navigationService.Navigate<AnularOrdenPensionesConfirmacionViewModel, AnularOrdenPensionesConfirmacionViewModelArgs>(args);
                    RegistrarFirmaOKFlat();
                }
                else
                {
                    await _navigationService.Navigate<AnularOrdenPensionesErrorViewModel>();
                }
            }
            catch (Exception ex)
            {
                // Errors while finalizing go to the shared handler; no error analytics event is
                // recorded for them.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        /// <summary>
        /// Returns null; this step's analytics events are sent by the Registrar methods below
        /// through TrackState.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        #region DataLayer 27 pasos

        /// <summary>
        /// Step 3 event, status in progress, with event number 3; the transaction id also fills the
        /// process origin field.
        /// </summary>
        public void RegistrarInicioFirmaFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("planes de pensiones", "anular orden", "3 firma", "", "", "")
                .WithProductType("planes de pensiones")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("3")
                .WithProcessType("operativa cliente")
                .WithProcessName("anular orden")
                .WithProcessStatus("en curso")
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithProcessOrigin(InputParameter?.Flat?.TransactionId)
                .WithEvent(3, InputParameter?.Flat?.TransactionId)
                .Build()
            );
        }

        /// <summary>
        /// Step 4 event, status completed, with event number 13; the process origin comes from the
        /// Flat data.
        /// </summary>
        public void RegistrarFirmaOKFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("planes de pensiones", "anular orden", "4 operacion ok", "", "", "")
                .WithProductType("planes de pensiones")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("4")
                .WithProcessType("operativa cliente")
                .WithProcessName("anular orden")
                .WithProcessStatus("completado")
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build()
            );
        }

        /// <summary>
        /// Error event whose content type and subsection take the error type and message that the
        /// builder draws from the exception; unlike the other events it sets no step, status or
        /// event number.
        /// </summary>
        public void RegistrarFirmaErrorFlat(FirmaIdentidadException fex)
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithPageContentType("error:" + AdobeAnalyticsService.DataLayerBuilder.GetErrorType(fex))
                .WithSubsections("planes de pensiones", "anular orden", "error", AdobeAnalyticsService.DataLayerBuilder.GetErrorMessage(fex), "", "")
                .WithProductType("planes de pensiones")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("operativa cliente")
                .WithProcessName("anular orden")
                .Build()
            );
        }

        /// <summary>
        /// Same event as the overload above, used for exceptions that are not signature errors.
        /// </summary>
        public void RegistrarFirmaErrorFlat(Exception ex)
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithPageContentType("error:" + AdobeAnalyticsService.DataLayerBuilder.GetErrorType(ex))
                .WithSubsections("planes de pensiones", "anular orden", "error", AdobeAnalyticsService.DataLayerBuilder.GetErrorMessage(ex), "", "")
                .WithProductType("planes de pensiones")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("operativa cliente")
                .WithProcessName("anular orden")
                .Build()
            );
        }

        #endregion
    }
}
