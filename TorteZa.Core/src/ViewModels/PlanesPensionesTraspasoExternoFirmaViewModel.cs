/*
 * Drives the signing step of an external pension-plan transfer wizard. Initialize starts the
 * operation with the plans manager from the wizard input. On success it builds a
 * FirmaIdentidadViewModel from the returned signing URL and gives it this view model's
 * FirmarCommand, so the signing view runs ExecuteFirmarCommand. A result from Firma.Firmar goes to
 * OnFinalizarFirmarOk, which finalizes and navigates to confirmation or error. A
 * FirmaIdentidadException instead routes finalization through Firma.OnFinalizarFirmarError.
 * Analytics states are sent at start, on success and on signing errors, sharing
 * InputParameter.Flat for quantity, transaction id and origin.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class PlanesPensionesTraspasoExternoFirmaViewModel : BaseWizardViewModel<PlanesPensionesTraspasoExternoFirmaViewModelArgs>
    {
        /// <summary>
        /// Set only by InicializarOperacion when the start call reports no error; while null,
        /// CanExecuteFirmarCommand keeps FirmarCommand disabled.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        public PlanesPensionesTraspasoExternoFirmaViewModel() { }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // An exception here skips RegistrarInicioFirmaFlat and is passed to
                // HandleTalvotixError with true as its second argument, where the signing path
                // passes false.
                await InicializarOperacion();

                // Runs whenever InicializarOperacion returns without throwing, including when it
                // navigated to the error screen because the start response had Error set.
                RegistrarInicioFirmaFlat();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }


        }

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            // SetProperty raises change notification so bound views pick up the newly created
            // signing view model.
            set => this.SetProperty(ref _firma, value);
        }

        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Created once and reused; the same instance is assigned to Firma.FirmarCommand, so the
        /// signing view executes ExecuteFirmarCommand.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand =>
            _firmarCommand ??= new MvxAsyncCommand(ExecuteFirmarCommand, CanExecuteFirmarCommand);

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                var result = await Firma.Firmar();
                // A null result means no finalization or navigation happens here.
                if (result != null)
                {
                    await OnFinalizarFirmarOk(result);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                _log.LogDebug("Error firmando " + fex.Message);

                RegistrarFirmaErrorFlat(fex);

                // Resolved here because finalization runs later inside the callback given to
                // OnFinalizarFirmarError, using the operation data carried by the exception.
                IPlanesPensionesManager _planesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
                await Firma.OnFinalizarFirmarError(
                        async () =>
                        {
                            await _planesManager.FinalizarTraspasoExterno(fex.OperacionFirmaFinalizar.ToServiceRequest());
                        }, Title);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
                // OnFinalizarFirmarOk catches its own exceptions, so this branch handles other
                // failures from Firma.Firmar; error handling is awaited before the error state is
                // tracked.
                RegistrarFirmaErrorFlat(ex);                
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // False while Firma is null, that is before a successful start or after the start
            // response reported an error.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            // Importe is sent only for a Parcial transfer, converted with ToDecimal, and is null
            // for any other TipoTraspaso; creator and ordering names both come from the current
            // user. TipoTraspaso and TipoPlanOrigen are read without null checks, so
            // InputParameter and DatosTraspasoExterno must be set.
            var traspasoExterno = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().IniciarTraspasoExterno(

                new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.IniciarTraspasoExternoRequest
                {
                    Cuenta = this?.InputParameter?.DatosTraspasoExterno?.CuentasPlanPensionesSeleccionada?.Numero,
                    NombreCreador = App.Usuario.NombreCompleto,
                    NombreOrdenante = App.Usuario.NombreCompleto,
                    NombrePlanDestino = this?.InputParameter?.DatosTraspasoExterno?.PlanPensionesDestino?.Nombre,
                    NombrePlanOrigen = this?.InputParameter?.DatosTraspasoExterno?.PlanPensionesOrigen?.Nombre,
                    NumeroPlanDestino = this?.InputParameter?.DatosTraspasoExterno?.PlanPensionesDestino?.Id,
                    TipoTraspaso = this.InputParameter.DatosTraspasoExterno.TipoTraspaso,
                    Importe = this.InputParameter.DatosTraspasoExterno.TipoTraspaso == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.TipoTraspasoPlanesEnum.Parcial ? this?.InputParameter?.DatosTraspasoExterno?.Importe.ToDecimal() : null,
                    TipoPlanOrigen = this.InputParameter.DatosTraspasoExterno.TipoPlanOrigen,
                    NombreGestora = this?.InputParameter?.DatosTraspasoExterno?.PlanPensionesOrigen?.NombreGestora,
                    DgsPlanOrigen = this?.InputParameter?.DatosTraspasoExterno?.PlanPensionesOrigen?.NumeroDGSPlan,
                    EntidadOrigen = this?.InputParameter?.DatosTraspasoExterno?.PlanPensionesOrigen?.Entidad,
                    PolizaPPA = this?.InputParameter?.DatosTraspasoExterno?.PolizaPPA,
                    ContratoPlan = this?.InputParameter?.DatosTraspasoExterno?.ContratoPlan
                });

            // On a start error no signing view model is created, so Firma stays null and signing
            // cannot be executed.
            if (traspasoExterno.Error)
            {
                await this._navigationService.Navigate<PlanesPensionesTraspasoExternoErrorViewModel>();

            }
            else
            {
                // Only Error, Mensaje and UrlFirma of the start response are passed on to the
                // signing component.
                OperacionFirmaIniciar iniciar = new()
                {
                    Error = traspasoExterno.Error,
                    Mensaje = traspasoExterno.Mensaje,
                    UrlFirma = traspasoExterno.UrlFirma
                };

                Firma = FirmaIdentidadViewModel.GetInstance(iniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                Firma.FirmarCommand = FirmarCommand;
                // Awaited so that Initialize tracks the start state only after signing is set up.
                await Firma.InicializarFirma();
            }
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {

            try
            {
                IPlanesPensionesManager _planesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
                var operacionFirmaFinalizarResponse =
                await _planesManager.FinalizarTraspasoExterno(operacionFirmaFinalizar.ToServiceRequest());

                // Any EstadoFirma other than OK leads to the error screen.
                if (operacionFirmaFinalizarResponse.EstadoFirma == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.EstadoFirmaPlanEnum.OK)
                {

                    // Private data is deleted only on a confirmed OK, before moving to
                    // confirmation.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                    // Forwards the transfer data and analytics context so the confirmation screen
                    // shows and tracks the same operation.
                    var args = new PlanesPensionesTraspasoExternoConfirmacionViewModelArgs()
                    {
                        DatosTraspasoExterno = this.InputParameter?.DatosTraspasoExterno,
                        Flat = this?.InputParameter?.Flat
                    };


                    await this._navigationService.Navigate<PlanesPensionesTraspasoExternoConfirmacionViewModel, PlanesPensionesTraspasoExternoConfirmacionViewModelArgs>(args);
                    // The success state is tracked only after navigation to confirmation
                    // completes.
                    RegistrarFirmaOkFlat();
                }                
                else
                {
                    await this._navigationService.Navigate<PlanesPensionesTraspasoExternoErrorViewModel>();
                }
            }
            catch (Exception ex)
            {

                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns null; this screen sends its data layers through the TrackState calls below.
            return null;
        }

        private void RegistrarInicioFirmaFlat()
        {
            // Stored on Flat so the later success state reports the same quantity. Example: a
            // Total transfer stores "total"; a Parcial transfer with Importe "1500" stores "1500".
            InputParameter.Flat.ProcessQuantity = this.InputParameter?.DatosTraspasoExterno?.TipoTraspaso == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.TipoTraspasoPlanesEnum.Total ? "total" : this.InputParameter?.DatosTraspasoExterno?.Importe;

            // Step 7 with event 7 and status en curso marks signing in progress.
            TrackState(new DataLayerBuilder()
                .WithSubsections("planes de pensiones", "traspaso externo de planes", "7 firma", "", "", "")
                .WithProductType("planes de pensiones")
                .WithProcessStep("7")
                .WithProcessType("contratacion")
                .WithProcessStatus("en curso")
                .WithProcessName("traspaso externo de planes")
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProductCode("")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProductName("traspaso externo de planes")
                .WithEvent(7, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        private void RegistrarFirmaOkFlat()
        {

            // Step 8 with event 13 and status completado reuses the quantity, transaction id and
            // origin sent at step 7.
            TrackState(new DataLayerBuilder().WithSubsections("planes de pensiones", "traspaso externo de planes", "8 operacion ok", "", "", "")
                .WithProductType("planes de pensiones")
                .WithProcessStep("8")
                .WithProcessType("contratacion")
                .WithProcessStatus("completado")
                .WithProcessName("traspaso externo de planes")
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProductCode("")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProductName("traspaso externo de planes")
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        private void RegistrarFirmaErrorFlat(Exception ex)
        {
            // Puts the error type into the page content type and the error message into a
            // subsection, with no step, quantity or transaction fields.
            TrackState(new DataLayerBuilder()
                .WithPageContentType($"error:{DataLayerBuilder.GetErrorType(ex)}")
                .WithSubsections("planes de pensiones", "traspaso externo de planes", "error", DataLayerBuilder.GetErrorMessage(ex), "", "")
                .WithProductType("planes de pensiones")
                .WithProcessType("contratacion")
                .WithProcessName("traspaso externo de planes")
                .Build());
        }
    }
}
