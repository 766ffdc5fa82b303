/*
 * Runs the MiFID document signing step of a wizard. Initialize asks IMiFIDManager to start a
 * signing operation; on success it builds a FirmaIdentidadViewModel from the returned signing URL
 * and wires this view model's FirmarCommand into it. When the user signs, the
 * OperacionFirmaFinalizar from Firma.Firmar is combined with the stored operation id and type and
 * sent to FinalizarFirmaDocumentosMifid. If Firmar throws a FirmaIdentidadException, the same
 * request is built from the exception and run through Firma.OnFinalizarFirmarError.
 * responseIniciarFirma is the state both paths share, so InicializarOperacion must finish before
 * signing can work.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class ContratosUsuarioMiFIDFirmaViewModel : BaseReturnableWizardViewModel
    {
        /// <summary>
        /// Set only in InicializarOperacion; its IdOperacion and TipoOperacion are copied into both
        /// finalize requests, so the start and finish calls refer to the same server operation.
        /// </summary>
        private IniciarFirmaDocumentosMifidResponse responseIniciarFirma;
        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public ContratosUsuarioMiFIDFirmaViewModel()
        {

        }

        /// <summary>
        /// Failures while starting the operation go to HandleTalvotixError with true, and IsBusy is
        /// reset in finally on both paths.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // When the server reports an error, this call shows an alert and navigates home
                // itself, so Initialize needs no further check.
                await InicializarOperacion();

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
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        // Command Buttons

        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand);

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // A null result means no finalize call is made, and the command only clears
                // IsBusy.
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                _log.LogDebug("Error firmando " + fex.Message);
                IMiFIDManager _mifidManager = Mvx.IoCProvider.Resolve<IMiFIDManager>();
                // The error path still finalizes the server operation: the error code, text, token
                // and second factor come from the exception's OperacionFirmaFinalizar, and
                // IdOperacion is converted to string.
                var request = new FinalizarFirmaDocumentosMifidRequest
                {
                    ErrorCode = fex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = fex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = fex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = fex.OperacionFirmaFinalizar.FirmaToken,
                    TipoOperacion = responseIniciarFirma.TipoOperacion
                };
                // The finalize call is handed over as a delegate together with Title, so Firma
                // decides when it runs.
                await Firma.OnFinalizarFirmarError(async () => await _mifidManager.FinalizarFirmaDocumentosMifid(request), Title);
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

        /// <summary>
        /// Stays false until InicializarOperacion has created Firma, so the command is disabled
        /// before a successful start and after a start error.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            IMiFIDManager _mifidManager = Mvx.IoCProvider.Resolve<IMiFIDManager>();
            responseIniciarFirma = await _mifidManager.IniciarFirmaDocumentosMifid();
            // On error no Firma is created; the alert is awaited before the user is sent to
            // HomeResumenViewModel.
            if (responseIniciarFirma.Error)
            {
                await _navigationService.ShowAlertDialogAsync(responseIniciarFirma.Mensaje, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
            else
            {
                // Error is always false in this branch; only the message and signing URL from the
                // start response are passed on.
                var operacion = new OperacionFirmaIniciar
                {
                    Error = responseIniciarFirma.Error,
                    Mensaje = responseIniciarFirma.Mensaje,
                    UrlFirma = responseIniciarFirma.UrlFirma
                };

                Firma = FirmaIdentidadViewModel.GetInstance(operacion, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Firma's button runs this view model's command, so the finalize logic and
                // responseIniciarFirma stay here.
                Firma.FirmarCommand = FirmarCommand;
                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Only EstadoFirmaMifid.Aceptada leads to the summary. Any other state shows the server's
        /// message and returns home.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IMiFIDManager _mifidManager = Mvx.IoCProvider.Resolve<IMiFIDManager>();
                // The field mapping matches the error path, but the values come from the
                // OperacionFirmaFinalizar returned by Firmar; ErrorCode and ErrorText are
                // forwarded as given.
                var request = new FinalizarFirmaDocumentosMifidRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken,
                    TipoOperacion = responseIniciarFirma.TipoOperacion
                };
                FinalizarFirmaDocumentosMifidResponse response = await _mifidManager.FinalizarFirmaDocumentosMifid(request);
                if (response.EstadoFirma == EstadoFirmaMifid.Aceptada)
                {
                    var args = new ContratosUsuarioMiFIDResumenViewModelArgs
                    {
                        Titulo = response.Titulo
                    };
                    // The summary screen receives the Titulo from the finalize response through
                    // its args.
                    await _navigationService.Navigate<ContratosUsuarioMiFIDResumenViewModel, ContratosUsuarioMiFIDResumenViewModelArgs>(args);
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync(response.Mensaje, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                    await _navigationService.Navigate<HomeResumenViewModel>();
                }

            }
            catch (Exception ex)
            {
                // Exceptions from the finalize call or the navigation are handled here, so they
                // never reach the generic catch in ExecuteFirmarCommand.
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Created once and reused; each run flips ClaveFirmaVisible, so two runs restore the
        /// starting state.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        /// <summary>
        /// Works the same way as the signing-key toggle, flipping ClaveSMSVisible on each run.
        /// </summary>
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => SetProperty(ref claveFirmaVisible, value);
        }

        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }
    }
}
