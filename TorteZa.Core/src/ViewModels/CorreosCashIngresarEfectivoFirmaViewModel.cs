/*
 * Signing step of the cash deposit. Initialize asks the server to start the signature for the
 * deposit operation named in the form. On success it builds the identity-signature control and
 * wires this class's sign and resend-SMS commands into it. Signing yields a finish result, which
 * is sent back under the started operation's id. An accepted response clears two cached parameter
 * files and moves to confirmation with the locator and barcode. A failed start, a rejected or
 * missing response, or a signature error leads to error handling instead. A confirmed cancel tries
 * to report the cancellation before closing the wizard.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments of the deposit signing step: the deposit form built by the earlier steps.
    /// </summary>
    public class CorreosCashIngresarEfectivoFirmaViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Passed on to confirmation as this same object, after Localizador and CodigoBarras have
        /// been written into it.
        /// </summary>
        public CorreosCashFormularioIngreso Formulario { get; set; }
    }

    /// <summary>
    /// Signing step of the cash deposit: starts the signature of the deposit on the server, hosts
    /// the identity-signature control and, once signed, hands the locator and barcode to the
    /// confirmation screen, as the cash withdrawal's signing step does for a send.
    /// </summary>
    public class CorreosCashIngresarEfectivoFirmaViewModel : BaseReturnableWizardViewModel<CorreosCashIngresarEfectivoFirmaViewModelArgs>
    {
        /// <summary>
        /// Set by InicializarOperacion. Its IdOperacion is the id that every finish request sends,
        /// so signing must follow a successful start.
        /// </summary>
        IniciarOperacionResponse responseIniciar;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Awaited inside the try, so a failing start call reaches HandleTalvotixError with
                // true.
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
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(ExecuteFirmarCommand, CanExecuteFirmarCommand);

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();
                // A null result ends the command without a server call or navigation.
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                // The started operation is closed on the server with the signature's error.
                FinalizarOperacionRequest request = new FinalizarOperacionRequest
                {
                    ErrorCode = fex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = fex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion,
                    SegundoFactor = fex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = fex.OperacionFirmaFinalizar.FirmaToken
                };
                // The finish call is wrapped in a lambda that OnFinalizarFirmarError runs,
                // together with the screen title; this method does not navigate itself.
                await Firma.OnFinalizarFirmarError(async () => { await Mvx.IoCProvider.Resolve<ICorreosCashManager>().ConfirmarIngresoEfectivoFinalizarFirma(request); }, Title);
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
            // Also false while Firma is null, which is before InicializarOperacion creates it or
            // after a failed start.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            // A null input, form or start response gives a null IdOperacionCorreos here rather
            // than an exception.
            IniciarFirmaIngresoEfectivoCorreosCashRequest request = new IniciarFirmaIngresoEfectivoCorreosCashRequest
            {
                IdOperacionCorreos = InputParameter?.Formulario?.IniciarIngresoResponse?.IdOperacion
            };
            responseIniciar = await Mvx.IoCProvider.Resolve<ICorreosCashManager>().ConfirmarIngresoEfectivoIniciarFirma(request);

            // On a start error the error screen opens and Firma is never built, so the sign
            // command stays disabled.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<CorreosCashIngresarEfectivoErrorViewModel, CorreosCashIngresarEfectivoErrorViewModelArgs>(new CorreosCashIngresarEfectivoErrorViewModelArgs());
                return;
            }

            OperacionFirmaIniciar operacionFirmaIniciar = new OperacionFirmaIniciar
            {
                Error = responseIniciar.Error,
                Mensaje = responseIniciar.Mensaje,
                UrlFirma = responseIniciar.UrlFirma
            };
            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, textoFirmar: GetLocalizedText("Continuar"), titulo: GetLocalizedText("Firma"));
            // The control receives this class's commands, so its buttons run ExecuteFirmarCommand
            // and ExecuteReenviarSMSCommand.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            // The commands are wired first, so they are already in place when the control starts
            // its signature.
            await Firma.InicializarFirma();
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            FinalizarOperacionRequest request = new FinalizarOperacionRequest
            {
                ErrorCode = operacionFirmaFinalizar.ErrorCode,
                ErrorText = operacionFirmaFinalizar.ErrorText,
                OperacionId = responseIniciar.IdOperacion,
                SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                Token = operacionFirmaFinalizar.FirmaToken
            };
            FinalizarFirmaIngresoEfectivoCorreosCashResponse response = await Mvx.IoCProvider.Resolve<ICorreosCashManager>().ConfirmarIngresoEfectivoFinalizarFirma(request);

            // A null response counts as a failure, the same as a rejected one.
            if (response != null && !response.Rejected)
            {
                // The cached limits count this deposit from now on.
                ICacheService cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
                await cacheService.ClearPrivateData("correoscash_parametros_envio.txt");
                await cacheService.ClearPrivateData("correoscash_parametros_ingreso.txt");

                // Written into the shared form object before navigating, so the confirmation
                // screen reads them from Formulario.
                InputParameter.Formulario.Localizador = response.LocalizadorCorreos;
                InputParameter.Formulario.CodigoBarras = response.CodigoBarras;
                await _navigationService.Navigate<CorreosCashIngresarEfectivoConfirmacionViewModel, CorreosCashIngresarEfectivoConfirmacionViewModelArgs>(new CorreosCashIngresarEfectivoConfirmacionViewModelArgs
                {
                    Formulario = InputParameter.Formulario,
                    Flat = InputParameter.Flat
                });
            }
            else
            {
                await _navigationService.Navigate<CorreosCashIngresarEfectivoErrorViewModel, CorreosCashIngresarEfectivoErrorViewModelArgs>(new CorreosCashIngresarEfectivoErrorViewModelArgs());
            }
        }

        private IMvxAsyncCommand _reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ??= new MvxAsyncCommand(ExecuteReenviarSMSCommand);

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // Delegates to the control, which InicializarOperacion must already have created.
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
        /// Leaving after confirming tells the server the signature was cancelled, as the other
        /// signing steps do.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            if (await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"),
                GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")))
            {
                // With no operation id on the control there is nothing to report, so only the
                // wizard is closed.
                if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
                {
                    try
                    {
                        OperacionFirmaFinalizar cancelada = new OperacionFirmaFinalizar
                        {
                            ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                            OperacionId = Firma.IdOperacion,
                        };
                        // ToServiceRequest turns the manual-cancel result into the same kind of
                        // finish request that signing sends.
                        await Mvx.IoCProvider.Resolve<ICorreosCashManager>().ConfirmarIngresoEfectivoFinalizarFirma(cancelada.ToServiceRequest());
                    }
                    catch
                    {
                        // The cancellation notice is best effort; the wizard closes anyway.
                    }
                }
                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            // Declining the prompt returns false and leaves the signing step open.
            return false;
        }
    }
}
