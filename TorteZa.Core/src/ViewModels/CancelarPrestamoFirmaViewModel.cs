/*
 * Runs the signing step of a total loan cancellation. Initialization asks the amortization manager
 * to start a total signing for the operation, then builds a FirmaIdentidadViewModel that shares
 * this view model's FirmarCommand. Running that command calls Firma.Firmar. A non-null result is
 * sent to FinalizarTotal, and the Rejected flag picks either the confirmation screen or the
 * partial amortization error screen. A FirmaIdentidadException instead builds the same
 * finalization request from the exception's data and passes it to Firma.OnFinalizarFirmarError.
 * Analytics states for step 5 and step 6 are tracked around this flow.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using Microsoft.Extensions.Logging;

namespace TorteZa.Core.ViewModels
{

    public class CancelarPrestamoFirmaViewModel : BaseReturnableWizardViewModel<CancelarPrestamoFirmaViewModelArgs>
    {

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public CancelarPrestamoFirmaViewModel() { }

        /// <summary>
        /// Setup order: the signing operation has to be started before the step-5 analytics state
        /// is tracked. If anything fails, the error goes to HandleTalvotixError with true and
        /// nothing is tracked.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await InicializarOperacion();
                ResumenFlat();

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Set only by InicializarOperacion. While it is null, CanExecuteFirmarCommand returns
        /// false, so the signing command stays disabled.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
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
                // Created once on first access. InicializarOperacion hands this same instance to
                // Firma.FirmarCommand, so the signing view triggers ExecuteFirmarCommand here.
                _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand());

                return _firmarCommand;
            }
        }
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // Firmar supplies the finalization data. A null result skips finalization entirely
                // and leaves the user on this screen with no navigation.
                var activarOperacionFinalizar = await Firma.Firmar();
                if (activarOperacionFinalizar != null)
                {
                    await OnFinalizarFirmarOk(activarOperacionFinalizar);
                }
            }
            catch (FirmaIdentidadException firmaIdentidadEx)
            {                
                {
                    // The failure path still builds a FinalizarFirmaAmortizacionTotalRequest, but
                    // its error code, error text, second factor and token come from the
                    // exception's OperacionFirmaFinalizar.
                    _log.LogDebug("Error firmando " + firmaIdentidadEx.Message);
                    var _amortizacionPrestamosManager = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>();
                    var request = new FinalizarFirmaAmortizacionTotalRequest
                    {
                        ErrorCode = firmaIdentidadEx.OperacionFirmaFinalizar.ErrorCode,
                        ErrorText = firmaIdentidadEx.OperacionFirmaFinalizar.ErrorText,
                        OperacionId = InputParameter.DetalleCancelacion.IdOperacion.ToString(),
                        SegundoFactor = firmaIdentidadEx.OperacionFirmaFinalizar.SegundoFactor,
                        Token = firmaIdentidadEx.OperacionFirmaFinalizar.FirmaToken
                    };

                    // The FinalizarTotal call is wrapped in a delegate and passed to Firma along
                    // with the title, so whether and when it runs is decided by
                    // OnFinalizarFirmarError.
                    await Firma.OnFinalizarFirmarError(async () => await _amortizacionPrestamosManager.FinalizarTotal(request), Title);
                }
                return;
            }
            catch (Exception ex)
            {
                // Any other exception goes to HandleTalvotixError without the true flag that
                // Initialize passes.
                await HandleTalvotixError(ex);
                return;
            }
            finally
            {
                // Runs after both early returns in the catch blocks, so the busy indicator is
                // cleared on every path.
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // False until InicializarOperacion has created Firma; after that, the signing view
            // model decides.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            var _amortizacionPrestamosManager = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>();
            // Starts the total signing on the server for the operation id received in the
            // navigation arguments. Only Error, Mensaje and UrlFirma from the reply are copied
            // into the OperacionFirmaIniciar below.
            var operacionFirmaInicio = await _amortizacionPrestamosManager.IniciarTotal(InputParameter.DetalleCancelacion.IdOperacion);

            var operacionFirmaIniciar = new OperacionFirmaIniciar
            {
                Error = operacionFirmaInicio.Error,
                Mensaje = operacionFirmaInicio.Mensaje,
                UrlFirma = operacionFirmaInicio.UrlFirma
            };
            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // The shared command is assigned before InicializarFirma runs, so the signing view
            // already holds it when it initializes.
            Firma.FirmarCommand = FirmarCommand;

            await Firma.InicializarFirma();
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var _amortizacionPrestamosManager = Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>();

                var request = new FinalizarFirmaAmortizacionTotalRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter.DetalleCancelacion.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                // Uses the same field mapping as the error path, but fed from the successful
                // Firmar result.
                var responseAmortizacion = await _amortizacionPrestamosManager.FinalizarTotal(request);

                // When the reply is not rejected, three things happen in order: the step 6
                // analytics state is tracked, private data is deleted, and the flow moves to
                // confirmation with the same DetalleCancelacion and Flat.
                if (!responseAmortizacion.Rejected)
                {
                    ResumenFlatOK();
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                    var confirmacionPrestamoCancelacionArgs = new CancelarPrestamoConfirmacionViewModelArgs
                    {
                        DetalleCancelacion = InputParameter.DetalleCancelacion,
                        Flat = InputParameter.Flat
                    };

                    await _navigationService.Navigate<CancelarPrestamoConfirmacionViewModel, CancelarPrestamoConfirmacionViewModelArgs>(confirmacionPrestamoCancelacionArgs);

                }
                else
                {
                    // A rejected finalization goes to the partial amortization error screen, and
                    // only the analytics Flat data is forwarded.
                    var prestamoAmortizarParcialErrorArgs = new AmortizacionPrestamoParcialErrorViewModelArgs
                    {
                        Flat = InputParameter.Flat
                    };

                    await _navigationService.Navigate<AmortizacionPrestamoParcialErrorViewModel, AmortizacionPrestamoParcialErrorViewModelArgs>(prestamoAmortizarParcialErrorArgs);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are handled here, so they never reach the catch blocks in
                // ExecuteFirmarCommand; that method still clears IsBusy afterwards.
                await HandleTalvotixError(ex);
                return;
            }
        }

        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                visualizarClaveFirmaCommand = visualizarClaveFirmaCommand ?? new MvxCommand(ExecuteVisualizarClaveFirmaCommand);

                return visualizarClaveFirmaCommand;
            }
        }
        /// <summary>
        /// Each execution flips visibility, so two taps restore the original state.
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
                visualizarClaveSMSCommand = visualizarClaveSMSCommand ?? new MvxCommand(ExecuteVisualizarClaveSMSCommand);

                return visualizarClaveSMSCommand;
            }
        }
        /// <summary>
        /// Toggles independently of ClaveFirmaVisible.
        /// </summary>
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => SetProperty(ref claveFirmaVisible, value);
        }

        private bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }

        /// <summary>
        /// Step 5 "en curso" state with event 5. The null-conditional chains pass nulls to the
        /// builder instead of throwing when InputParameter or Flat is missing.
        /// </summary>
        public void ResumenFlat()
        {
            var flatData = new DataLayerBuilder()
            .WithSubsections("financiacion", "cancelacion", "5 firma", "", "", "")
            .WithProductType("prestamos")
            .WithProductArea("particulares")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
            .WithProcessStep("5")
            .WithProcessType("operativa cliente")
            .WithProcessName("cancelacion prestamo")
            .WithProcessStatus("en curso")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(5, InputParameter?.Flat?.TransactionId)
            .Build();

            TrackState(flatData);
        }

        /// <summary>
        /// Completion state with event 13. Unlike ResumenFlat it sets no process step, and the
        /// status is "completado".
        /// </summary>
        public void ResumenFlatOK()
        {
            var flatData = new DataLayerBuilder()
            .WithSubsections("financiacion", "cancelacion", "6 operacion ok", "", "", "")
            .WithProductType("prestamos")
            .WithProductArea("particulares")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
            .WithProcessStatus("completado")
            .WithProcessType("operativa cliente")
            .WithProcessName("cancelacion prestamo")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(13, InputParameter?.Flat?.TransactionId)
            .Build();

            TrackState(flatData);
        }
    }
}
