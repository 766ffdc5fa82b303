/*
 * Signing step of the contribution cancellation. Initialize asks the manager to start the
 * cancellation for the operation id in its arguments and keeps the response in responseIniciar,
 * whose IdOperacion later identifies the operation in every finish request. If that response flags
 * an error, the error screen opens; otherwise a FirmaIdentidadViewModel is built from the signing
 * URL and message and wired to this class's FirmarCommand and ReenviarSMSCommand. FirmarCommand
 * asks that control to sign, then sends a finish request with the token and second factor; the
 * Firmado state leads to the confirmation screen, and any other state leads to the error screen.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.AnulacionAportacion;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Id of the operation whose extra contribution is being cancelled; it is passed unchanged to
    /// the start request.
    /// </summary>
    public class AnularAportacionExtraordinariaPlanPensionesEmpleoFirmaViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
    }

    public class AnularAportacionExtraordinariaPlanPensionesEmpleoFirmaViewModel : BaseReturnableWizardViewModel<AnularAportacionExtraordinariaPlanPensionesEmpleoFirmaViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        /// <summary>
        /// Set by InicializarOperacion and read by both finish paths; its IdOperacion is turned
        /// into a string for the finish request and into a Guid for the confirmation screen.
        /// </summary>
        IniciarAnulacionAportacionExtraordinariaPlanEmpleoResponse responseIniciar;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // Runs inside the try, so a failure while starting the operation goes to the same
                // error handler as the rest of initialization.
                await InicializarOperacion();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Null until InicializarOperacion succeeds, which keeps CanExecuteFirmarCommand returning
        /// false.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteFirmarCommand();
                },
                () => { return CanExecuteFirmarCommand(); }
            );

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // A null result leads to no finish request and no navigation; only the finally
                // block runs, which clears IsBusy.
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
            }
            catch (FirmaIdentidadException firmaIdentidadEx)
            {
                {
                    // A signing failure carries its own OperacionFirmaFinalizar, and its error
                    // code, text, second factor and token are sent in the finish request for this
                    // operation.
                    _log.LogDebug("Error firmando " + firmaIdentidadEx.Message);
                    var _planesEmpleoAportacionManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>();
                    var request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest()
                    {
                        ErrorCode = firmaIdentidadEx.OperacionFirmaFinalizar.ErrorCode,
                        ErrorText = firmaIdentidadEx.OperacionFirmaFinalizar.ErrorText,
                        OperacionId = responseIniciar.IdOperacion.ToString(),
                        SegundoFactor = firmaIdentidadEx.OperacionFirmaFinalizar.SegundoFactor,
                        Token = firmaIdentidadEx.OperacionFirmaFinalizar.FirmaToken
                    };
                    // The finish call is handed to the signing control as a delegate, together
                    // with the screen title, instead of being awaited here.
                    await Firma.OnFinalizarFirmarError(async () => await _planesEmpleoAportacionManager.FinalizarAnulacionAportacionPlanEmpleo(request), Title);
                }
                // Returns without going through HandleTalvotixError, because the signing control
                // shows its own error handling.
                return;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
                // This return still runs the finally block, so IsBusy is cleared on the failure
                // paths as well.
                return;
            }
            finally
            {
                IsBusy = false;
            }

        }

        private bool CanExecuteFirmarCommand()
        {
            // The command stays disabled until the signing control exists and reports that it can
            // sign.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            responseIniciar = await Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>().IniciarAnulacionAportacionPlanEmpleo(InputParameter.IdOperacion);
            // On a start error no signing control is created, so Firma stays null and
            // FirmarCommand stays disabled.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<AnularAportacionExtraordinariaPlanPensionesEmpleoErrorViewModel>();
                return;
            }

            // Error and Mensaje are copied too, but the error case has already returned above, so
            // Error is always false at this point.
            var operacionFirmaIniciar = new OperacionFirmaIniciar
            {
                Error = responseIniciar.Error,
                Mensaje = responseIniciar.Mensaje,
                UrlFirma = responseIniciar.UrlFirma
            };

            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // The control's buttons are wired to this class's commands, so signing and SMS resend
            // run the handlers below and use this screen's busy state.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            // Called only after both commands are assigned to the control.
            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Builds the finish request from a successful signature and picks the next screen from the
        /// EstadoFirma in the response.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var _planesEmpleoAportacionManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>();
                var request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                var responseFinalizar = await _planesEmpleoAportacionManager.FinalizarAnulacionAportacionPlanEmpleo(request);

                // Only Firmado counts as success; every other state opens the error screen.
                if (responseFinalizar.EstadoFirma == EstadoFirma.Firmado)
                {
                    var fileService = Mvx.IoCProvider.Resolve<IFileService>();
                    // Private data is deleted only on the signed path, before the confirmation
                    // screen opens.
                    fileService.DeletePrivateData();

                    // The confirmation screen gets the id from the start response, not the id from
                    // this screen's arguments.
                    var confirmacionArgs = new AnularAportacionExtraordinariaPlanPensionesEmpleoConfirmacionViewModelArgs()
                    {
                        IdOperacion = new Guid(responseIniciar.IdOperacion)
                    };

                    await _navigationService.Navigate<AnularAportacionExtraordinariaPlanPensionesEmpleoConfirmacionViewModel, AnularAportacionExtraordinariaPlanPensionesEmpleoConfirmacionViewModelArgs>(confirmacionArgs);
                }
                else
                {
                    await _navigationService.Navigate<AnularAportacionExtraordinariaPlanPensionesEmpleoErrorViewModel>();
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                // ExecuteFirmarCommand also clears IsBusy in its own finally; clearing it here
                // covers calls to this method from outside that command.
                IsBusy = false;
            }

        }

        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ??= new MvxCommand(ExecuteVisualizarClaveFirmaCommand);

        /// <summary>
        /// Each execution flips the flag, so two taps bring back the original visibility.
        /// </summary>
        void ExecuteVisualizarClaveFirmaCommand() { ClaveFirmaVisible = !ClaveFirmaVisible; }

        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ??= new MvxCommand(ExecuteVisualizarClaveSMSCommand);

        void ExecuteVisualizarClaveSMSCommand() { ClaveSMSVisible = !ClaveSMSVisible; }

        /// <summary>
        /// Changed only through the two visibility commands; SetProperty notifies the view of each
        /// change.
        /// </summary>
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
        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ??= new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteReenviarSMSCommand();
                },
                () => { return CanExecuteReenviarSMSCommand(); }
            );

        async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // Waits 100 ms after setting IsBusy before asking the signing control to resend
                // the SMS.
                await Task.Delay(100);
                await Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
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
    }
}
