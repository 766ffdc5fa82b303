/*
 * Runs the signing step of an account certificate wizard. On initialization it asks the
 * certificates manager to resume the pending operation by its id. On success it builds a
 * FirmaIdentidadViewModel from the returned message and signing URL, and plugs this view model's
 * sign and resend-SMS commands into it. When the user signs, the signature result is sent to the
 * manager to finalize the operation: an Ok state opens the confirmation screen with the wizard's
 * selections plus the certificate id, and any other result opens the error screen. Cancelling asks
 * for confirmation before closing the wizard.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Exceptions;
using MvvmCross.Localization;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Holds the signing sub-view model and the commands that drive it. It takes the operation id
    /// and the earlier wizard selections from its input parameter.
    /// </summary>
    public class NuevoCertificadoCuentaContinuarFirmaViewModel : BaseReturnableWizardViewModel<NuevoCertificadoCuentaContinuarFirmaViewModelArgs>
    {
        /// <summary>
        /// Set by InicializarOperacion from the resume call. Only its Error, Mensaje and UrlFirma
        /// are read afterwards.
        /// </summary>
        ContinuarPendienteOperacionCertificadoCuentaResponse responseIniciar;
        /// <summary>
        /// Stays null until a resume succeeds, so every use of it in the commands depends on
        /// initialization having reached that point.
        /// </summary>
        FirmaIdentidadViewModel _firma;
        IMvxAsyncCommand? _firmarCommand;


        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;
        public NuevoCertificadoCuentaContinuarFirmaViewModel()
        {
        }

        /// <summary>
        /// Calls the base initialization first, then sets the title, then resumes the operation.
        /// Any exception goes to HandleTalvotixError with true as its second argument, and IsBusy
        /// is cleared in finally whether or not the resume failed.
        /// </summary>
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

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        public IMvxAsyncCommand FirmarCommand
        {
            // Created once on first access and then reused. The same instance is handed to Firma
            // in InicializarOperacion.
            get => _firmarCommand ??= new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteFirmarCommand();
                },
                () => CanExecuteFirmarCommand()
            );
        }
        /// <summary>
        /// Asks Firma to sign. A null result ends the command with nothing sent, and IsBusy goes
        /// back to false in finally.
        /// </summary>
        async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                var firmaFinalizar = await Firma.Firmar();

                if (firmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(firmaFinalizar);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                {
                    // A FirmaIdentidadException carries a partial signing result. The same
                    // finalize request as the success path is built from that result.
                    _log.LogDebug("Error firmando " + ex.Message);


                    var _certificadosManager = Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>();
                    var request = new FinalizarOperacionRequest
                    {
                        ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                        ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                        OperacionId = InputParameter.IdOperacion.ToString(),
                        SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                        Token = ex.OperacionFirmaFinalizar.FirmaToken,

                    };
                    // The finalize call is passed to Firma as a callback together with the title,
                    // so whether and when it runs is decided by OnFinalizarFirmarError.
                    await Firma.OnFinalizarFirmarError(async () =>
                    {
                        await _certificadosManager.FinalizarCertificadoCuenta(request);
                    }, Title);

                }
            }
            catch (Exception ex)
            {
                // Any other failure, including errors thrown by OnFinalizarFirmarOk's navigation
                // setup, goes to the shared error handler.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }

        }
        /// <summary>
        /// Returns false while Firma is null, which is the case before initialization finishes or
        /// after a failed resume. Otherwise the decision is left to Firma.
        /// </summary>
        bool CanExecuteFirmarCommand()
        {
            return this.Firma is not null && this.Firma.CanExecuteFirmar();
        }
        /// <summary>
        /// Called from Initialize. The request carries only the operation id from the input
        /// parameter.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var ibancaMovilManager = Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>();
            var argumentos = new ContinuarPendienteOperacionCertificadoCuentaRequest
            {
                IdOperacion = InputParameter.IdOperacion
            };
            responseIniciar = await ibancaMovilManager.ContinuarCertificadoCuenta(argumentos);
            // When the resume reports an error, the view navigates to the error screen and
            // returns, leaving Firma null.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<NuevoCertificadoCuentaErrorViewModel>(); return;
            }
            else
            {
                var operacion = new TorteZa.Core.Models.Jaltatix.OperacionFirmaIniciar
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma,
                };
                // The two localized texts are passed in this order, Continuar then Firma, to the
                // factory.
                Firma = FirmaIdentidadViewModel.GetInstance(operacion,
                    GetLocalizedText("Continuar"),
                    GetLocalizedText("Firma"));
                // The command properties are assigned before InicializarFirma runs, so the signing
                // view's buttons trigger this view model's handlers.
                Firma.FirmarCommand = this.FirmarCommand;
                Firma.ReenviarSMSCommand = this.ReenviarSMSCommand;
                await Firma.InicializarFirma();
            }
        }
        /// <summary>
        /// Maps the signing result onto a finalize request. OperacionId is the numeric operation id
        /// converted to a string.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var operacionService = Mvx.IoCProvider.Resolve<ICertificadosCuentaManager>();


                var argumentosFinalizar = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = InputParameter.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken,
                };

                var responseFinalizar = await operacionService.FinalizarCertificadoCuenta(argumentosFinalizar);

                // A null response or any state other than Ok falls through to the error screen.
                if (responseFinalizar != null && responseFinalizar.EstadoFirma == EstadoFirmaCertificadoCuenta.Ok)
                {
                    // Copies the wizard's earlier selections unchanged. IdCertificado is null when
                    // the response has no DatosExtras.
                    var arg = new NuevoCertificadoCuentaConfirmacionViewModelArgs
                    {
                        NumCuentaSeleccionada = InputParameter?.NumCuentaSeleccionada,
                        NumCuentaCargoSeleccionada = InputParameter?.NumCuentaCargoSeleccionada,
                        TipoCertificadoSeleccionadoDescripcion = InputParameter?.TipoCertificadoSeleccionadoDescripcion,
                        EsCertificadoSaldo = InputParameter.EsCertificadoSaldo,
                        IdiomaSeleccionadoDescripcion = InputParameter?.IdiomaSeleccionadoDescripcion,
                        ImporteComision = InputParameter?.ImporteComision,
                        Titulares = InputParameter?.Titulares,
                        Usufructuarios = InputParameter?.Usufructuarios,
                        Fiadores = InputParameter?.Fiadores,
                        IdOperacion = InputParameter.IdOperacion,
                        IdCertificado = responseFinalizar?.DatosExtras?.IdCertificado,
                        FechaSaldoStr = InputParameter?.FechaSaldoStr,
                        Saldo = InputParameter?.Saldo,
                        Flat = InputParameter?.Flat,
                    };
                    // The return keeps the error navigation below from also running after a
                    // successful confirmation.
                    await _navigationService.Navigate<NuevoCertificadoCuentaConfirmacionViewModel, NuevoCertificadoCuentaConfirmacionViewModelArgs>(arg); return;
                }
                await _navigationService.Navigate<NuevoCertificadoCuentaErrorViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Clears the busy flag here as well as in the calling command's finally.
                IsBusy = false;
            }
        }
        IMvxCommand? visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                // Created on first access; later reads return the same command.
                visualizarClaveFirmaCommand = visualizarClaveFirmaCommand ?? new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
                return visualizarClaveFirmaCommand;
            }
        }

        void ExecuteVisualizarClaveFirmaCommand()
        {
            // Each execution flips the flag, so two taps restore the original visibility.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        IMvxCommand? visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                visualizarClaveSMSCommand = visualizarClaveSMSCommand ?? new MvxCommand(ExecuteVisualizarClaveSMSCommand);
                return visualizarClaveSMSCommand;
            }
        }

        void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        /// <summary>
        /// Both keys start hidden and change only through their toggle commands.
        /// </summary>
        bool claveFirmaVisible = false;
        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => SetProperty(ref claveFirmaVisible, value);
        }

        bool claveSMSVisible = false;
        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }

        IMvxAsyncCommand? _reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            // Created once. Its can-execute check is always true, so it never disables itself.
            get => _reenviarSMSCommand ??= new MvxAsyncCommand(async () => { await ExecuteReenviarSMSCommand(); },
            () => CanExecuteReenviarSMSCommand()
            );
        }

        async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(100);
                // Delegates the resend to Firma. Failures are routed to the shared error handler.
                await this.Firma.ReenviarSMS();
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

        bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }

        /// <summary>
        /// Because of &amp;&amp;, the wizard is closed only after the user confirms. The method
        /// returns true only when the user confirms and ChangePresentation also returns true.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.ShowConfirmationDialogAsync(
                    message: GetLocalizedSharedText("WizardCancelMessage"),
                    title: GetLocalizedSharedText("WizardCancelTitle"),
                    okText: GetLocalizedSharedText("WizardCancelYes"),
                    buttonCancelText: GetLocalizedSharedText("WizardCancelNo"),
                    okButtonStyle: ConfirmationButtonStyle.Azul,
                    cancelButtonStyle: ConfirmationButtonStyle.Blanco
                    )
                && await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }
    }

    /// <summary>
    /// Property bag holding the account, charge account, certificate type, language and balance
    /// date selections. It also carries a simulation response and the list of holders.
    /// </summary>
    public class NuevoCertificadoCuentaDetalleViewModelArgs : BaseViewModelArgs
    {
        public string NumCuentaSeleccionada { get; set; }
        public string NumCuentaCargoSeleccionada { get; set; }
        public string TipoCertificadoSeleccionadoDescripcion { get; set; }
        public bool EsCertificadoSaldo { get; set; }
        public string IdiomaSeleccionadoDescripcion { get; set; }
        public string FechaSaldoStr { get; set; }
        public SimularCertificadoCuentaResponse SimularResponse { get; set; }
        public IEnumerable<TitularDetalle> Titulares { get; set; }
    }
}
