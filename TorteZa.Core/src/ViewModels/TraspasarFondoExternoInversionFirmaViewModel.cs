/*
 * Runs the signing step of an external fund transfer. On initialization it signs the pre-contract
 * papers if the transfer needs them, starts the operation with the funds manager, and builds a
 * signing child view model from the returned signing URL. That child gets this class's
 * FirmarCommand, so its sign action runs ExecuteFirmarCommand. ExecuteFirmarCommand gets the
 * signing result and finalizes the operation either through OnFinalizarFirmarOk or through the
 * child's error path. An accepted signature leads to the confirmation screen with the input
 * carried over. Rejections and errors show a message and leave the flow.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// InputParameter supplies the operation id, transaction id, transfer item and Flat data that
    /// every request, navigation and tracking call here reads.
    /// </summary>
    public class TraspasarFondoExternoInversionFirmaViewModel : BaseReturnableWizardViewModel<TraspasarFondoExternoInversionFirmaViewModelArgs>
    {
        /// <summary>
        /// Set only when starting the operation succeeds. Until then it stays null, which keeps
        /// FirmarCommand disabled through CanExecuteFirmarCommand.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        protected override bool IsNonReturnableCheckpoint
        {
            get { return true; }
        }

        public override bool UsarAspaParaCancelar => true;

        public TraspasarFondoExternoInversionFirmaViewModel() : base()
        {
        }

        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy is cleared in finally, so it drops after a pre-contract rejection's early
                // return, after any error and after success alike.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Pre-contract papers are signed before the operation starts only when the
                // transfer requires them. A rejection shows its message and resets to the root,
                // and initialization stops there.
                if (InputParameter.Traspaso.RequierePrecontractual)
                {
                    // Only the operation id is sent, and the response's Rejected flag alone
                    // decides whether the flow goes on.
                    FirmarPrecontratoTraspasoExternoFondoResponse precontratoResponse = await Mvx.IoCProvider.Resolve<IFondosManager>().FirmarPrecontratoTraspasoExternoFondo(InputParameter.IdOperacion);
                    if (precontratoResponse.Rejected)
                    {
                        await this._navigationService.ShowAlertDialogAsync(precontratoResponse.RejectedMessage, "", GetLocalizedSharedText("Ok"));
                        await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                        return;
                    }
                }

                // Reached when no pre-contract is required or it was not rejected; starting the
                // operation is also what creates Firma.
                await InicializarOperacion();
            }
            catch (Exception ex)
            {
                // Failures from the pre-contract call and from InicializarOperacion both land
                // here, so Firma may stay null and signing then stays unavailable.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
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
                // Created once, on first access. InicializarOperacion hands this same instance to
                // Firma, so pressing sign in the child runs ExecuteFirmarCommand here, and its
                // can-execute check defers to Firma.
                return _firmarCommand ??
                       (_firmarCommand = new MvxAsyncCommand(async () => { await ExecuteFirmarCommand(); },
                                                            () => { return CanExecuteFirmarCommand(); }));
            }
        }
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // A null result skips finalization entirely; only IsBusy is reset.
                OperacionFirmaFinalizar firmaFinalizar = await Firma.Firmar();

                if (firmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(firmaFinalizar);
                }
            }
            catch (FirmaIdentidadException firmaException)
            {
                {
                    // A signing failure carries its own OperacionFirmaFinalizar. Its error code,
                    // text, second factor and token go to the same finalize call used on success,
                    // tied to this operation id.
                    ErrorFirmaTraspasoExternoAdobe(DataLayerBuilder.GetErrorType(firmaException), DataLayerBuilder.GetErrorMessage(firmaException));
                    _log.LogDebug($"Error firmando {firmaException.Message}");

                    //operación de error
                    IFondosManager _fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
                    FinalizarOperacionRequest request = new FinalizarOperacionRequest
                    {
                        ErrorCode = firmaException.OperacionFirmaFinalizar.ErrorCode,
                        ErrorText = firmaException.OperacionFirmaFinalizar.ErrorText,
                        OperacionId = InputParameter.IdOperacion.ToString(),
                        SegundoFactor = firmaException.OperacionFirmaFinalizar.SegundoFactor,
                        Token = firmaException.OperacionFirmaFinalizar.FirmaToken
                    };
                    // The finalize request is wrapped in a delegate and handed to Firma together
                    // with the screen title, rather than being awaited directly here.
                    await Firma.OnFinalizarFirmarError(async () =>
                    {
                        await _fondosManager.FinalizarTraspasoExternoFondo(request);
                    }, this.Title);
                }

            }
            catch (Exception exception)
            {
                // Any other exception is tracked and passed to the shared error handler without
                // calling FinalizarTraspasoExternoFondo.
                ErrorFirmaTraspasoExternoAdobe(DataLayerBuilder.GetErrorType(exception), DataLayerBuilder.GetErrorMessage(exception));
                await HandleTalvotixError(exception, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteFirmarCommand()
        {
            // False until InicializarOperacion has created Firma; after that it follows the
            // child's own readiness check.
            return Firma != null && Firma.CanExecuteFirmar();
        }


        public async Task InicializarOperacion()
        {
            // The start request carries only the operation id taken from the input.
            IFondosManager _fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
            IniciarTraspasoExternoFondoRequest request = new IniciarTraspasoExternoFondoRequest
            {
                IdOperacion = InputParameter.IdOperacion,
            };
            IniciarOperacionResponse response = await _fondosManager.IniciarTraspasoExternoFondo(request);

            //Si devuelve error.
            if (response.Error)
            {
                // On error the message is shown and the user goes to the home summary. Firma is
                // not created, so signing stays disabled.
                await this._navigationService.ShowAlertDialogAsync(response.Mensaje, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
            else
            {
                // Only the error flag, message and signing URL of the start response reach the
                // signing child; Error is always false in this branch.
                OperacionFirmaIniciar operacionFirmaIniciar = new OperacionFirmaIniciar()
                {
                    Error = response.Error,
                    Mensaje = response.Mensaje,
                    UrlFirma = response.UrlFirma
                };

                this.Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // The command is wired before InicializarFirma runs, so the child's sign action is
                // already bound during its own setup.
                this.Firma.FirmarCommand = this.FirmarCommand;
                await this.Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Finalizes the transfer with the signing outcome and branches on EstadoFirma. Only
        /// Aceptada counts as success; every other state shows the response message and returns to
        /// the home summary.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IFondosManager _fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
                FinalizarOperacionRequest request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                FinalizarTraspasoExternoFondoResponse response = await _fondosManager.FinalizarTraspasoExternoFondo(request);
                if (response.EstadoFirma == EstadoFirmaFondos.Aceptada)
                {
                    FirmaOkTraspasoExternoAdobe();
                    // Private data is deleted only after an accepted signature, and before moving
                    // to the confirmation screen.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                    // The confirmation arguments copy the operation id, transaction id, transfer
                    // item and Flat from this step's input unchanged.
                    TraspasarFondoExternoInversionConfirmacionViewModelArgs traspasarFondosExternoInversionConfirmacionViewModelArgs = new TraspasarFondoExternoInversionConfirmacionViewModelArgs
                    {
                        IdOperacion = this.InputParameter.IdOperacion,
                        TransactionID = this.InputParameter.TransactionID,
                        Traspaso = this.InputParameter.Traspaso,                       
                        Flat = this.InputParameter?.Flat
                    };
                    await _navigationService.Navigate<TraspasarFondoExternoInversionConfirmacionViewModel, TraspasarFondoExternoInversionConfirmacionViewModelArgs>(traspasarFondosExternoInversionConfirmacionViewModelArgs);
                }
                else
                {
                    ErrorFirmaTraspasoExternoAdobe(response.EstadoFirma.ToString(), response.Mensaje);
                    await this._navigationService.ShowAlertDialogAsync(response.Mensaje, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                    await _navigationService.Navigate<HomeResumenViewModel>();
                }
            }
            catch (Exception exception)
            {
                // Failures while finalizing or navigating are tracked and handled here, so
                // ExecuteFirmarCommand's catch blocks never see them.
                ErrorFirmaTraspasoExternoAdobe(DataLayerBuilder.GetErrorType(exception), DataLayerBuilder.GetErrorMessage(exception));
                await HandleTalvotixError(exception, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        private IMvxCommand visualizarClaveFirmaCommand;
        /// <summary>
        /// Created once on first access; each execution flips ClaveFirmaVisible.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ??
               (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }
        private IMvxCommand visualizarClaveSMSCommand;
        /// <summary>
        /// Created once on first access; each execution flips ClaveSMSVisible.
        /// </summary>
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ??
               (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }
        /// <summary>
        /// Both flags start false and are changed only through the two toggle commands above.
        /// </summary>
        private bool claveFirmaVisible;
        private bool claveSMSVisible;

        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set{ SetProperty(ref claveFirmaVisible, value); }
        }
        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value); }
        }

        /// <summary>
        /// No data layer is returned for this screen; tracking goes out through TrackState in the
        /// two helpers below.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        private void FirmaOkTraspasoExternoAdobe()
        {
            // Success tracking marks step 6 as completed. Flat and Traspaso are read with null
            // propagation, so a missing Flat or Traspaso yields null fields instead of an
            // exception.
            var data = new DataLayerBuilder()
                .WithSubsections("fondos", "traspaso externo de fondos", "6 operación ok", "", "", "")
                .WithProductType("fondos")
                .WithProductCode(this.InputParameter?.Flat?.ProductCode)
                .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                .WithProcessStep("6")
                .WithProcessType("contratacion")
                .WithProcessName("traspaso externo de fondos")
                .WithProductName(this.InputParameter?.Flat?.ProductName)
                .WithProcessStatus("completado")
                .WithProcessTerm(this.InputParameter?.Traspaso?.TipoTraspaso.ToString())
                .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(13, this.InputParameter?.Flat?.TransactionId);

           
            TrackState(data.Build());
        }
        private void ErrorFirmaTraspasoExternoAdobe(string Tipo, string mensaje)
        {
            // Error tracking uses the error subsection with an empty process step, and adds
            // neither a status nor an event, unlike the success record.
            var data = new DataLayerBuilder()
                .WithSubsections("fondos", "traspaso externo de fondos", "error", "", "", "")
                .WithProductType("fondos")
                .WithProductCode(this.InputParameter?.Flat?.ProductCode)
                .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                .WithProcessStep("")
                .WithProcessType("contratacion")
                .WithProcessName("traspaso externo de fondos")
                .WithProductName(this.InputParameter?.Flat?.ProductName)
                .WithProcessTerm(this.InputParameter?.Traspaso?.TipoTraspaso.ToString())
                .WithProcessOrigin(this.InputParameter?.Flat?.ProcessOrigin);
          
            TrackState(data.Build());
        }
    }
}
