/*
 * Signing step for creating a standing transfer. Initialize starts the creation on the server with
 * the screen's arguments and keeps the response. Its IdOperacion identifies the operation in every
 * later finish call, so InicializarOperacion must succeed before signing. A signature view is
 * built from the start response, with this screen's Firmar and ReenviarSMS commands wired into it.
 * A successful signature finishes the creation and leads to confirmation or error. A failed
 * signature closes the operation on the server through the signature view's error handling.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Signing step of a new standing transfer: starts the creation on the server, hosts the
    /// identity and SMS signature, then finishes the operation and routes to confirmation or error,
    /// as the edit's signing step does for a modification.
    /// </summary>
    public class TransferenciasPeriodicasCrearFirmaViewModel : BaseReturnableWizardViewModel<TransferenciasPeriodicasCrearFirmaViewModelArgs>
    {
        /// <summary>
        /// Set once by InicializarOperacion and read by both finish paths.
        /// </summary>
        private IniciarAltaPeriodicaResponse responseIniciarFirma;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await InicializarOperacion();
            }
            catch (Exception ex)
            {
                // A failure to start is reported with true, while later failures on this screen
                // use false.
                await HandleTalvotixError(ex, true);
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
            set => SetProperty(ref _firma, value);
        }

        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Disabled until a signature view exists and reports it is ready.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(ExecuteFirmarCommand, CanExecuteFirmarCommand);

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // A null result leaves the screen as it is; only a non-null result goes on to
                // finish the creation.
                var operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                // The started creation is closed on the server with the signature's error.
                var manager = MvvmCross.Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>();
                // Built from the exception's data in the same way as the success path, with the
                // operation id taken from the start response.
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = fex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = fex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion,
                    SegundoFactor = fex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = fex.OperacionFirmaFinalizar.FirmaToken
                };
                // The finish call is handed to the signature view's error handling as a callback,
                // together with the title, and its response is not used here.
                await Firma.OnFinalizarFirmarError(async () => { await manager.FinalizarAlta(request); }, Title);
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
            // The null check comes first, so CanExecuteFirmar is never called on a missing view.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        private IMvxAsyncCommand _reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ??= new MvxAsyncCommand(ExecuteReenviarSMSCommand);

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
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

        /// <summary>
        /// On a start error the error screen opens and no signature is built, leaving Firma null.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var manager = MvvmCross.Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>();
            // The whole argument object is sent to start the creation.
            responseIniciarFirma = await manager.IniciarAlta(InputParameter);

            // On an error, the server's message is shown on the error screen. The return leaves
            // Firma null, so signing stays disabled.
            if (responseIniciarFirma.Error)
            {
                await _navigationService.Navigate<TransferenciasPeriodicasCrearErrorViewModel, TransferenciasPeriodicasCrearErrorViewModelArgs>(
                    new TransferenciasPeriodicasCrearErrorViewModelArgs { ErrorOperacion = true, MensajeError = responseIniciarFirma.Mensaje });
                return;
            }

            // Error is always false at this point, because the true case returned above.
            OperacionFirmaIniciar oFirmaIniciar = new OperacionFirmaIniciar
            {
                Error = responseIniciarFirma.Error,
                Mensaje = responseIniciarFirma.Mensaje,
                UrlFirma = responseIniciarFirma.UrlFirma
            };

            // The two localized texts go to the signature view in this order: the continue text
            // first, then the signature text.
            Firma = FirmaIdentidadViewModel.GetInstance(oFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // The signature view's buttons run this screen's commands, so the finish logic here
            // handles the result.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;

            // Initialized after the commands are wired, so they are already in place when the view
            // starts.
            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Finishes the creation after a signature succeeds; only a result with PendienteFirma
        /// false counts as done.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var manager = MvvmCross.Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion,
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                var response = await manager.FinalizarAlta(request);

                // Only PendienteFirma false counts as done; anything else leads to the error
                // screen below.
                if (!response.PendienteFirma)
                {
                    // Private data is deleted only on success, before navigating.
                    MvvmCross.Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                    // The confirmation receives the operation id from the start response plus
                    // every detail from the arguments. Periodicidad and DuracionIndefinida are
                    // read without a null check.
                    await _navigationService.Navigate<TransferenciasPeriodicasCrearConfirmacionViewModel, TransferenciasPeriodicasCrearConfirmacionViewModelArgs>(
                        new TransferenciasPeriodicasCrearConfirmacionViewModelArgs
                        {
                            IdOrden = responseIniciarFirma.IdOperacion,
                            CuentaCargo = InputParameter?.CuentaCargo,
                            CuentaDestino = InputParameter?.CuentaDestino,
                            Beneficiario = InputParameter?.Beneficiario,
                            Ordenante = InputParameter?.Ordenante,
                            Importe = InputParameter?.Importe,
                            ConceptoSelector = InputParameter?.ConceptoSelector,
                            FechaInicio = InputParameter?.FechaInicio,
                            FechaFin = InputParameter?.FechaFin,
                            Periodicidad = InputParameter.Periodicidad,
                            DuracionIndefinida = InputParameter.DuracionIndefinida,
                            NumeroRepeticiones = InputParameter?.NumeroRepeticiones,
                            ConceptoUsuario = InputParameter?.ConceptoUsuario,
                            TransactionId = InputParameter?.TransactionId,
                            IbanCuentaSeleccionada = InputParameter?.IbanCuentaSeleccionada,
                            ResultVoP = InputParameter?.ResultVoP
                        });
                }
                else
                {
                    // No server message is passed in this case, unlike the start error.
                    await _navigationService.Navigate<TransferenciasPeriodicasCrearErrorViewModel, TransferenciasPeriodicasCrearErrorViewModelArgs>(
                        new TransferenciasPeriodicasCrearErrorViewModelArgs { ErrorOperacion = true });
                }
            }
            catch (Exception ex)
            {
                // Exceptions from finishing or navigating are reported here with false, so they
                // never reach the catch blocks of the Firmar command.
                await HandleTalvotixError(ex, false);
            }
        }
    }
}
