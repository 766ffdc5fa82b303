/*
 * Runs the signature step of an internal pension plan transfer. Initialize asks
 * IPlanesPensionesManager to start the transfer with the operation id and the total or partial
 * type. An error response opens the error screen; otherwise a FirmaIdentidadViewModel is built
 * from the returned signing URL and wired to this screen's FirmarCommand. After signing, the
 * signed operation goes to FinalizarTraspasoEntrePlanes: an OK state leads to the confirmation
 * screen, and any other state to the error screen. Analytics states are sent at the start, on
 * success and on failure, using the Flat values passed down from the detail screen.
 */
using System;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.JaltatixManagers;
using JaltatixContract = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Services;
using static TorteZa.Core.Properties.UserTrackingValues.ProceduresDataLayerValues;
using TorteZa.Core.Models;
using System.Collections.Generic;
using MvvmCross.ViewModels;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Presenters;
using JaltatixContractPlanes = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.Models.Jaltatix;
using Microsoft.Extensions.Logging;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// IdOperacion is sent in the request that starts the transfer. DatosTraspasoInterno supplies
    /// the total or partial flag and is passed on to the confirmation screen.
    /// </summary>
    public class TraspasoInternoPensionesFirmaViewModelArgs : BaseViewModelArgs
    {
        public TraspasoInternoPensionesItemViewModel DatosTraspasoInterno { get; set; }
        public string IdOperacion { get; set; }
    }


    public class TraspasoInternoPensionesFirmaViewModel : BaseWizardViewModel<TraspasoInternoPensionesFirmaViewModelArgs>
    {
        /// <summary>
        /// Firma stays null until InicializarOperacion gets a response without error; while it is
        /// null, FirmarCommand cannot execute.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;

        public TraspasoInternoPensionesFirmaViewModel() : base()
        {
        }

        /// <inheritdoc />
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Exceptions from starting the transfer reach the catch below and skip the
                // tracking call. An error response does not throw, because that path navigates
                // instead, so RegistrarInicioFirmaFlat still runs after it.
                await InicializarOperacion();
                RegistrarInicioFirmaFlat();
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


        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // The command is cached on first read; InicializarOperacion hands this same
                // instance to Firma, so the signing widget's button runs ExecuteFirmarCommand.
                _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand());
                return _firmarCommand;
            }
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // Firmar returns the signed operation or null; on null nothing further happens and
                // the screen stays as it is.
                var operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                _log.LogDebug("Error firmando " + fex.Message);
                // Overload resolution picks the FirmaIdentidadException version here, because fex
                // has that static type.
                RegistrarFirmaErrorFlat(fex);
                // A failed signature calls FinalizarTraspasoEntrePlanes, with the operation
                // carried on the exception.
                var _planesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await _planesManager.FinalizarTraspasoEntrePlanes(fex.OperacionFirmaFinalizar.ToServiceRequest());
                }, this.Title);
            }
            catch (Exception ex)
            {
                // Exceptions other than signature errors are shown first and then tracked with the
                // general overload.
                await HandleTalvotixError(ex, false);
                RegistrarFirmaErrorFlat(ex);
            }
            finally
            {
                // IsBusy is cleared on every path, including after OnFinalizarFirmarOk has
                // navigated away.
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // Returns false until Firma exists; after that, the signing widget's own check
            // decides.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            // The request carries the operation id, the signed-in user's full name and the
            // transfer type, mapped from TraspasoTotal as true to Total and false to Parcial.
            JaltatixContractPlanes.IniciarTraspasoEntrePlanesRequest request = new JaltatixContractPlanes.IniciarTraspasoEntrePlanesRequest()
            {
                IdOperacion = this.InputParameter?.IdOperacion,
                NombreOrdenante = App.Usuario.NombreCompleto,                
                TipoTraspaso = InputParameter.DatosTraspasoInterno.TraspasoTotal ? JaltatixContractPlanes.TipoTraspasoPlanesEnum.Total : JaltatixContractPlanes.TipoTraspasoPlanesEnum.Parcial
            };

            var _planesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
            JaltatixContract.IniciarOperacionResponse response = await _planesManager.IniciarTraspasoEntrePlanes(request);

            // On an error response the screen moves to the error view and creates no Firma, so
            // FirmarCommand stays unable to execute.
            if (response.Error)
            {
                await _navigationService.Navigate<TraspasoInternoPensionesErrorViewModel>();
            }
            else
            {
                // Error is always false on this branch; Mensaje and UrlFirma are copied straight
                // from the response.
                OperacionFirmaIniciar operacionIniciarFirma = new OperacionFirmaIniciar() { Error = response.Error, Mensaje = response.Mensaje, UrlFirma = response.UrlFirma };
                Firma = FirmaIdentidadViewModel.GetInstance(operacionIniciarFirma, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // The command is assigned before InicializarFirma is awaited, so the widget
                // already holds this screen's command when it starts.
                Firma.FirmarCommand = FirmarCommand;
                await Firma.InicializarFirma();
            }
        }


        /// <summary>
        /// This method has its own catch, so a failure while finalizing goes only to
        /// HandleTalvotixError and is never tracked as a signature error by ExecuteFirmarCommand.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var _planesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
                var request = operacionFirmaFinalizar.ToServiceRequest();
                var response = await _planesManager.FinalizarTraspasoEntrePlanes(request);
                // Only EstadoFirmaPlanEnum.OK counts as success; every other state opens the error
                // screen.
                var estado = response.EstadoFirma;
                if (estado == JaltatixContractPlanes.EstadoFirmaPlanEnum.OK)
                {
                    // Private data held by IFileService is deleted only on success, before leaving
                    // this screen.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                    TraspasoInternoPensionesConfirmacionViewModelArgs args = new TraspasoInternoPensionesConfirmacionViewModelArgs();
                    // The confirmation screen receives the transfer data and Flat, but not the
                    // operation id.
                    args.DatosTraspasoInterno = this.InputParameter?.DatosTraspasoInterno;
                    args.Flat = InputParameter?.Flat;
                    await _navigationService.Navigate<TraspasoInternoPensionesConfirmacionViewModel, TraspasoInternoPensionesConfirmacionViewModelArgs>(args);
                    // The success state is tracked after the navigation call completes.
                    RegistrarFirmaOkFlat();
                }
                else
                {
                    await _navigationService.Navigate<TraspasoInternoPensionesErrorViewModel>();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Returns null; this screen's analytics go through the TrackState calls below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarInicioFirmaFlat()
        {
            // Tracks step 4 of the transfer process with status in progress and
            // TrackEvents.Event4, keyed by the transaction id. A missing Flat passes null for each
            // of its fields.
            TrackState(new DataLayerBuilder()
                       .WithSubsections("planes de pensiones", "traspaso de planes", "4 firma")
                       .WithProductType("planes de pensiones")
                       .WithProductName(this.InputParameter?.Flat?.ProductName)
                       .WithProductCode(this.InputParameter?.Flat?.ProductCode)
                       .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                       .WithProcessStep("4")
                       .WithProcessType("contratacion")
                       .WithProcessName("traspaso de planes")
                       .WithProcessStatus("en curso")
                       .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                       .WithEvent(TrackEvents.Event4, this.InputParameter?.Flat?.TransactionId)
                       .Build());

        }

        private void RegistrarFirmaOkFlat()
        {
            // Tracks step 5 with status completed and TrackEvents.Event13; it is sent only after a
            // finalize whose state is OK.
            TrackState(new DataLayerBuilder()
                       .WithSubsections("planes de pensiones", "traspaso de planes", "5 operacion ok")
                       .WithProductType("planes de pensiones")
                       .WithProductName(this.InputParameter?.Flat?.ProductName)
                       .WithProductCode(this.InputParameter?.Flat?.ProductCode)
                       .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                       .WithProcessStep("5")
                       .WithProcessType("contratacion")
                       .WithProcessName("traspaso de planes")
                       .WithProcessStatus("completado")
                       .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                       .WithEvent(TrackEvents.Event13, this.InputParameter?.Flat?.TransactionId)
                       .Build());

        }

        private  void RegistrarFirmaErrorFlat(FirmaIdentidadException fex)
        {
            // Error states put the error type in the page content type and the error message in
            // the last subsection, with no process step, status or event.
            TrackState(new DataLayerBuilder()
                       .WithPageContentType($"error:{DataLayerBuilder.GetErrorType(fex)}")
                       .WithSubsections("planes de pensiones", "traspaso de planes", "error", DataLayerBuilder.GetErrorMessage(fex))
                       .WithProductType("planes de pensiones")
                       .WithProductName(this.InputParameter?.Flat?.ProductName)
                       .WithProductCode(this.InputParameter?.Flat?.ProductCode)
                       .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                       .WithProcessType("contratacion")
                       .WithProcessName("traspaso de planes")
                       .Build());
        }

        private void RegistrarFirmaErrorFlat(Exception ex)
        {
            // Builds the same fields as the FirmaIdentidadException overload, for any other
            // exception type.
            TrackState(new DataLayerBuilder()
                       .WithPageContentType($"error:{DataLayerBuilder.GetErrorType(ex)}")
                       .WithSubsections("planes de pensiones", "traspaso de planes", "error", DataLayerBuilder.GetErrorMessage(ex))
                       .WithProductType("planes de pensiones")
                       .WithProductName(this.InputParameter?.Flat?.ProductName)
                       .WithProductCode(this.InputParameter?.Flat?.ProductCode)
                       .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                       .WithProcessType("contratacion")
                       .WithProcessName("traspaso de planes")
                       .Build());
        }
    }
}
