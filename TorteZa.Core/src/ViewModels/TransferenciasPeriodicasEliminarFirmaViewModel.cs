/*
 * Initialize calls InicializarOperacion. That asks the manager to start the deletion and keeps the
 * reply in responseIniciarFirma. On success it builds Firma and wires this class's sign and resend
 * commands into it. When the user signs, ExecuteFirmarCommand takes the result of Firma.Firmar.
 * OnFinalizarFirmarOk then closes the deletion under the stored operation id. A
 * FirmaIdentidadException closes it with the signature's error instead.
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
    /// Signing step of a standing-transfer deletion: starts the deletion on the server, hosts the
    /// identity and SMS signature, then finishes the operation and routes to confirmation or error,
    /// as the edit's signing step does for a modification.
    /// </summary>
    public class TransferenciasPeriodicasEliminarFirmaViewModel : BaseReturnableWizardViewModel<TransferenciasPeriodicasEliminarFirmaViewModelArgs>
    {
        /// <summary>
        /// Set by InicializarOperacion and read by both finish paths for IdOperacion, which names
        /// the deletion on the server and is also passed to the confirmation as IdOrden.
        /// </summary>
        private IniciarBajaPeriodicaResponse responseIniciarFirma;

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
        /// The can-execute check keeps the command disabled until Firma exists and can sign. This
        /// same command object is handed to Firma, so the signing control runs this handler.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(ExecuteFirmarCommand, CanExecuteFirmarCommand);

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // A null result ends the command with no server call. A non-null result carries
                // the token and second factor used to finish the deletion.
                var operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                // The started deletion is closed on the server with the signature's error.
                var manager = MvvmCross.Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>();
                // Filled from the error the signing control attached to the exception, with the
                // operation id from the start reply, so the server sees the same operation fail.
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = fex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = fex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion,
                    SegundoFactor = fex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = fex.OperacionFirmaFinalizar.FirmaToken
                };
                // The finish call is handed to Firma as a callback together with Title, so whether
                // and when it runs is up to OnFinalizarFirmarError.
                await Firma.OnFinalizarFirmarError(async () => { await manager.FinalizarBaja(request); }, Title);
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
            return Firma != null && Firma.CanExecuteFirmar();
        }

        private IMvxAsyncCommand _reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ??= new MvxAsyncCommand(ExecuteReenviarSMSCommand);

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // Firma does the resend; this wrapper only adds the busy flag and error handling.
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
        /// The request is filled from the original order as the edit's start request is. On a
        /// start error the error screen opens and no signature is built, leaving Firma null.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var manager = MvvmCross.Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>();

            // Every order field is read through null-conditional access, so a missing order or
            // part gives null values in the request, not an exception here. Only App.Usuario is
            // read directly.
            var request = new IniciarBajaPeriodicaRequest
            {
                IdOrden = InputParameter?.Orden?.DatosOperacion?.IdOrden,
                Oficina = InputParameter?.Orden?.DatosOperacion?.Oficina,
                NombreCreador = App.Usuario.NombreCompleto,
                NiciOrdenante = InputParameter?.Orden?.Ordenante?.Nici,
                NumeroTarjetaBeneficiario = InputParameter?.Orden?.Beneficiario?.NumeroCuenta,
                ConceptoSelector = InputParameter?.ConceptoSelector,
                FechaFin = InputParameter?.Orden?.DatosOperacion?.FechaFin
            };

            responseIniciarFirma = await manager.IniciarBaja(request);

            // On an error reply Firma stays null, which leaves FirmarCommand disabled, and the
            // error screen opens.
            if (responseIniciarFirma.Error)
            {
                await _navigationService.Navigate<TransferenciasPeriodicasEliminarErrorViewModel>();
                return;
            }

            OperacionFirmaIniciar oFirmaIniciar = new OperacionFirmaIniciar
            {
                Error = responseIniciarFirma.Error,
                Mensaje = responseIniciarFirma.Mensaje,
                UrlFirma = responseIniciarFirma.UrlFirma
            };

            Firma = FirmaIdentidadViewModel.GetInstance(oFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // Both commands are set on Firma so its buttons run this class's handlers, which know
            // how to finish a deletion.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;

            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Finishes the deletion after a signature succeeds; only a result with PendienteFirma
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

                // Sent under the operation id returned by the start call, which ties the token to
                // the deletion begun in InicializarOperacion.
                var response = await manager.FinalizarBaja(request);

                // PendienteFirma still true means the server did not count the signature as
                // completing the deletion, so the error screen is shown.
                if (!response.PendienteFirma)
                {
                    // Private data is cleared only on the success path, before the confirmation
                    // opens.
                    MvvmCross.Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

                    // The confirmation gets the operation id as IdOrden and the IBAN of the
                    // account the flow started from.
                    await _navigationService.Navigate<TransferenciasPeriodicasEliminarConfirmacionViewModel, TransferenciasPeriodicasEliminarConfirmacionViewModelArgs>(
                        new TransferenciasPeriodicasEliminarConfirmacionViewModelArgs
                        {
                            IdOrden = responseIniciarFirma.IdOperacion,
                            IbanCuentaSeleccionada = InputParameter?.IbanCuentaSeleccionada
                        });
                }
                else
                {
                    await _navigationService.Navigate<TransferenciasPeriodicasEliminarErrorViewModel>();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
    }

    /// <summary>
    /// Data carried from the delete screen into the signing step.
    /// </summary>
    public class TransferenciasPeriodicasEliminarFirmaViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// The order being deleted. InicializarOperacion reads its id, office, ordering party,
        /// beneficiary account and end date.
        /// </summary>
        public TransfPeriodicaDto Orden { get; set; }
        /// <summary>
        /// Kept as a string and copied unchanged into the start request.
        /// </summary>
        public string ConceptoSelector { get; set; }
        public string IbanCuentaSeleccionada { get; set; }
    }
}
