/*
 * Signing step of the flow. Initialize starts a contracting operation for the simulation id held
 * by IAplazarOperacionManager, wraps the result in a FirmaIdentidadViewModel, and records an
 * analytics state. That FirmaIdentidadViewModel is given this view model's FirmarCommand, so its
 * button runs ExecuteFirmarCommand here. A successful signature is finalized through
 * IPrestamosIberManager, the result is stored in IAplazarOperacionManager, and navigation moves to
 * the confirmation step with the movement list and Flat. A FirmaIdentidadException is handed back
 * to the FirmaIdentidadViewModel together with a callback that finalizes the failed operation.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Prestamos;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DataLayerBuilder = TorteZa.Core.Services.AdobeAnalyticsService.DataLayerBuilder;

namespace TorteZa.Core.ViewModels
{


    public class AgruparMovimientosAplazablesFirmaViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Settable only within the assembly. It is forwarded unchanged to the confirmation step's
        /// arguments.
        /// </summary>
        public List<AgruparMovimientoItemViewModel> MovimientosAplazados { get; internal set; }

        public string Plazo { get; set; }
        /// <summary>
        /// Its AmountValue becomes the process quantity in the analytics state.
        /// </summary>
        public AmountViewModel ImporteOriginal { get; set; }
    }

    public class AgruparMovimientosAplazablesFirmaViewModel : BaseReturnableWizardViewModel<AgruparMovimientosAplazablesFirmaViewModelArgs>
    {
        protected readonly IDocumentManager _documentManager;
        protected readonly IAplazarOperacionManager _aplazarOperacionesManager;
        protected readonly IPrestamosIberManager _prestamosManager;
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;
        public AgruparMovimientosAplazablesFirmaViewModel()
        {
            _aplazarOperacionesManager = MvvmCross.Mvx.IoCProvider.Resolve<IAplazarOperacionManager>();
            _prestamosManager = MvvmCross.Mvx.IoCProvider.Resolve<IPrestamosIberManager>();
            _documentManager = MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>();
        }


        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Iniciar la operación IDENTIS
                await IniciarOperacion();
                // Tracked only after IniciarOperacion succeeds. On failure, the error state is
                // tracked before the generic handler runs.
                RegistrarFirmaFlat();
            }
            catch (Exception ex)
            {
                RegistrarFirmaErrorFlat(ex);
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            private set
            {
                SetProperty(ref _firma, value);
                // Firma is assigned during initialization, so raising CanExecute here is what
                // makes the sign button available.
                FirmarCommand.RaiseCanExecuteChanged();
            }

        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand =>
            (_firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(ExecuteFirmarCommand, CanExecuteFirmarCommand)));

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // A null result means there is nothing to finalize, and the screen stays open.
                OperacionFirmaFinalizar? resultado = await Firma.Firmar();

                if (resultado != null)
                    await OnFinalizarFirmarOk(resultado);
            }
            catch (FirmaIdentidadException fex)
            {
                _log.LogDebug("Error firmando " + fex.Message);
                var _prestamosManager = MvvmCross.Mvx.IoCProvider.Resolve<IPrestamosIberManager>();
                // The callback finalizes the operation using the data carried by the exception.
                // When and whether it runs is left to Firma.OnFinalizarFirmarError.
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await _prestamosManager.FinalizarOperacion(fex.OperacionFirmaFinalizar);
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

        private bool CanExecuteFirmarCommand()
        {
            // False until IniciarOperacion has created Firma. After that, the decision is
            // delegated to Firma.
            return Firma != null && Firma.CanExecuteFirmar();

        }
        private async Task IniciarOperacion()
        {
            var operacionIniciar = await _prestamosManager.IniciarContratacion(_aplazarOperacionesManager.IdSimulacion);
            // A backend error flag is turned into a JaltatixBackendException carrying the backend
            // Mensaje. Initialize's catch then tracks and handles it like any other failure.
            if (operacionIniciar.Error)
            {
                throw new JaltatixBackendException(new ApiGatewayErrorInfo()
                {
                    FriendlyMessage = "Error al iniciar la operación",
                    Message = operacionIniciar.Mensaje
                });
            }
            Firma = FirmaIdentidadViewModel.GetInstance(operacionIniciar, GetLocalizedText("BotonFirmar"), GetLocalizedText("TituloFirma"));

            // Sharing this command keeps both execution and its enabled state in this view model.
            Firma.FirmarCommand = FirmarCommand;
            await Firma.InicializarFirma();
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var resultado = await _prestamosManager.FinalizarOperacion(operacionFirmaFinalizar);
                // The finalization result is stored on the shared manager before navigating to the
                // confirmation step.
                _aplazarOperacionesManager.EstablecerResultadoFirma(resultado);

                var claves = new Dictionary<string, string>
                {
                    { "Plazo", Convert.ToString(InputParameter?.Plazo) }
                };
                claves.Add("Importe", InputParameter?.ImporteOriginal?.ToString());
                var parameters = new AgruparMovimientosAplazablesConfirmacionViewModelArgs()
                {
                    MovimientosAplazados = InputParameter?.MovimientosAplazados,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<AgruparMovimientosAplazablesConfirmacionViewModel, AgruparMovimientosAplazablesConfirmacionViewModelArgs>(parameters);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        private void RegistrarFirmaFlat()
        {
            // Step "4" with status "en curso". With the N2 format, an AmountValue of 1234.5
            // becomes "1,234.50" under an English culture. A missing amount gives an empty string.
            var dL = new DataLayerBuilder()
                .WithSubsections("cuentas", "aplazar movimientos", "4 firma", "", "", "")
                .WithProductType("cuentas").WithProductName("").WithProductCode("")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("4")
                .WithProcessType("contratacion")
                .WithProcessName("aplazar movimientos")
                .WithProcessStatus("en curso")
                .WithProcessQuantity($"{InputParameter?.ImporteOriginal?.AmountValue:N2}")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(4, InputParameter?.Flat?.TransactionId);

            TrackState(dL.Build());
        }
        private void RegistrarFirmaErrorFlat(Exception ex)
        {
            // The page content type is "error:" followed by the error type, and the error message
            // goes into the subsections.
            var dL = new DataLayerBuilder()
                .WithPageContentType($"error:{DataLayerBuilder.GetErrorType(ex)}")
                .WithSubsections("cuentas", "aplazar movimientos", "error", DataLayerBuilder.GetErrorMessage(ex), "", "")
                .WithProductType("cuentas").WithProductName("").WithProductCode("")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("contratacion")
                .WithProcessName("aplazar movimientos");
            TrackState(dL.Build());
        }
    }
}
