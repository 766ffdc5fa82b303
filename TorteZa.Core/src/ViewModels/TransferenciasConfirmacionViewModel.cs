/*
 * View model for the screen shown once a transfer has been made, in an MvvmCross app. Initialize
 * picks the title and message, asks the operations manager whether the recurring-transfer option
 * is allowed, and then loads the sender and recipient receipts by the operation id through the
 * transfers manager. The two receipt responses are kept in fields that the save commands read
 * later, so those commands only find a document after Initialize has loaded it. The summary and
 * recurring-transfer commands forward data from the input arguments to other screens. The close
 * command and back navigation both return to the root view.
 */
using System;
using System.Threading.Tasks;
using Duende.IdentityModel;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Exceptions;
using MvvmCross.Localization;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments passed in by the previous step of the transfer flow. ResultVoP and
    /// OperacionInternacional have internal setters, so only code in this assembly can fill them.
    /// </summary>
    public class TransferenciasConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public DatosOperacionTransferencia DatosOperacionTransferencia { get; set; }

        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.UsuarioBeneficiarioDto Beneficiario { get; set; }

        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.UsuarioOrdenanteDto Ordenante { get; set; }

        /// <summary>
        /// Forwarded to both summary screens, and copied into IsDestinoAgenda on the destination
        /// account when setting up a recurring transfer.
        /// </summary>
        public bool EsDesdeAgenda { get; set; }

        /// <summary>
        /// Forwarded to the summary screen only when IsTransferenciaInternacional is true; the
        /// national summary always receives null.
        /// </summary>
        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.OperacionTransferenciaInternacional OperacionInternacional { get; internal set; }

        /// <summary>
        /// Titulo and Mensaje are read only for ClienteSA users; other users get localized texts.
        /// </summary>
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
        /// <summary>
        /// Passed to the national summary and to recurring-transfer creation, but not to the
        /// international summary.
        /// </summary>
        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.ValidarVopResponse ResultVoP { get; internal set; }
    }

    /// <summary>
    /// Confirmation screen after a transfer: offers the sender and recipient receipts, the summary
    /// and conversion into a recurring transfer.
    /// </summary>
    public class TransferenciasConfirmacionViewModel : BaseReturnableWizardViewModel<TransferenciasConfirmacionViewModelArgs>
    {
        /// <summary>
        /// Both responses stay null until ObtenerJustificante fills them, and they keep that value
        /// if the service call throws. The save commands read them without reloading.
        /// </summary>
        private Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.ConsultaJustificanteTransferenciaResponse? justificante;
        private Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias.ConsultaJustificanteDestinatarioTransferenciaResponse? justificanteDestinatario;

        private string tituloStr;
        private string mensajeStr;
        /// <summary>
        /// Backing fields for commands that are created on first access to their property and then
        /// reused.
        /// </summary>
        private IMvxAsyncCommand _guardarJustificanteCommand;
        private IMvxAsyncCommand _GuardarJustificanteDestinatarioCommand;
        private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _configurarTransferenciaPeriodicaCommand;
        private IMvxAsyncCommand _cerrarCommand;
        /// <summary>
        /// Checkpoint: the wizard cannot go back past this screen, since the transfer has already
        /// been made.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        /// <summary>
        /// Backing fields for the bindable visibility flags; Initialize sets them through their
        /// properties so change notifications are raised.
        /// </summary>
        bool _JustificanteVisible;
        bool _JustificanteDestinatarioVisible;
        bool _ConfigurarTransferenciaPeriodicaVisible;


        public override bool UsarAspaParaCancelar => true;

        public TransferenciasConfirmacionViewModel()
        {

        }

        public override async Task Initialize()
        {
            // Base initialization runs outside the try, so its exceptions propagate to the caller
            // and are not passed to HandleTalvotixError.
            await base.Initialize();
            try
            {
                IsBusy = true;
                // For ClienteSA users the title and message come from the caller; otherwise from
                // localized texts.
                if (App.Usuario.TipoUsuario == TipoDeLogin.ClienteSA)
                {
                    // With a null InputParameter, the null-conditional access leaves both texts
                    // null.
                    TituloStr = InputParameter?.Titulo;
                    MensajeStr = InputParameter?.Mensaje;
                }
                else
                {
                    TituloStr = GetLocalizedText("Titulo");
                    MensajeStr = GetLocalizedText("Descripcion");
                }

                var operativaManager = Mvx.IoCProvider.Resolve<IOperativasManager>();
                // The recurring-transfer option is shown only when the operation rules allow
                // periodic transfers.
                ConfigurarTransferenciaPeriodicaVisible = operativaManager.ReglaPermitada(TipoOperativa.TransferenciasPeriodicas);

                // A receipt failure does not abort initialization, because ObtenerJustificante
                // catches its own errors.
                await ObtenerJustificante();

            }
            catch (Exception ex)
            {
                // Catches failures from setting the texts, resolving the manager or evaluating the
                // rule; the finally block clears IsBusy in every case.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Loads both receipts independently so that one failing does not hide the other; each
        /// button is shown only when its document content arrived.
        /// </summary>
        private async Task ObtenerJustificante()
        {
            // Resolved from the IoC container on each call rather than stored.
            var _transferenciasManager = Mvx.IoCProvider.Resolve<ITransferenciasManager>();
            try
            {
                // new Guid throws on a null or malformed IdOperacion, and that exception is
                // handled by the catch below.
                justificante = await _transferenciasManager.ConsultaJustificanteTransferencia(new Guid(InputParameter?.DatosOperacionTransferencia?.OperacionFirmaIniciar?.IdOperacion));
            }
            catch
            {
                JustificanteVisible = false;
            }

            try
            {
                // Uses the same operation id as the sender receipt, so a null or malformed id
                // makes both constructors throw and hides both receipts.
                justificanteDestinatario = await _transferenciasManager.ConsultaJustificanteDestinatarioTransferencia(new Guid(InputParameter?.DatosOperacionTransferencia?.OperacionFirmaIniciar?.IdOperacion));
            }
            catch
            {
                JustificanteDestinatarioVisible = false;
            }

            // A response that arrives without its document content also hides the button, just as
            // a failed call does.
            if (justificante != null && justificante.Justificante != null)
            {
                var _documentManager = Mvx.IoCProvider.Resolve<Managers.IDocumentManager>();

                JustificanteVisible = true;
            }
            else
            {
                JustificanteVisible = false;
            }

            if (justificanteDestinatario != null && justificanteDestinatario.JustificanteDestinatario != null)
            {
                var _documentManager = Mvx.IoCProvider.Resolve<Managers.IDocumentManager>();
                JustificanteDestinatarioVisible = true;
            }
            else
            {
                JustificanteDestinatarioVisible = false;
            }

        }

        /// <summary>
        /// Bound title text; SetProperty raises a change notification only when the value actually
        /// changes.
        /// </summary>
        public string TituloStr
        {
            get => tituloStr;
            set { SetProperty(ref tituloStr, value); }
        }

        public string MensajeStr
        {
            get => mensajeStr;
            set { SetProperty(ref mensajeStr, value); }
        }


        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                // Built with ?? so the same command instance is returned on every read, which
                // keeps view bindings stable.
                return _guardarJustificanteCommand ?? (_guardarJustificanteCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteGuardarJustificanteCommand();
                    },
                    () =>
                    {
                        return CanExecuteGuardarJustificanteCommand();

                    }));
            }
        }
        /// <summary>
        /// Opens the sender receipt as a PDF named by its Nombre plus the day's date, for example
        /// Nombre_05032024.pdf.
        /// </summary>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // The document is opened only when both the response and its content exist;
                // otherwise the user is shown an alert.
                if (justificante != null && justificante.Justificante != null)
                {
                    var _documentManager = Mvx.IoCProvider.Resolve<Managers.IDocumentManager>();
                    // The file name uses the local date from DateTime.Now, so the same receipt
                    // saved on two different days gets two different names.
                    await _documentManager.OpenPdf(justificante.Justificante, justificante.Nombre + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", justificante.Nombre);
                }
                else
                {
                    // When the document is missing, the message comes from RejectedMessage on the
                    // response.
                    await _navigationService.ShowAlertDialogAsync(justificante!.RejectedMessage,
                        GetLocalizedSharedText("ErrorTitle"),
                        GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception ex)
            {
                // Catches errors from opening the PDF. It also catches the NullReferenceException
                // raised when justificante is null, because the null-forgiving operator in the
                // else branch does not prevent the dereference at run time.
                await HandleTalvotixError(ex);
            }
        }
        /// <summary>
        /// The command never disables itself; in this class the only gating is the
        /// JustificanteVisible flag.
        /// </summary>
        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        public IMvxAsyncCommand GuardarJustificanteDestinatarioCommand
        {
            get
            {
                return _GuardarJustificanteDestinatarioCommand ?? (_GuardarJustificanteDestinatarioCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteGuardarJustificanteDestinatarioCommand();
                    },
                    () =>
                    {
                        return CanExecuteGuardarJustificanteDestinatarioCommand();

                    }));
            }
        }


        /// <summary>
        /// Opens the recipient receipt; unlike the sender one, its file name carries no date.
        /// </summary>
        private async Task ExecuteGuardarJustificanteDestinatarioCommand()
        {
            try
            {
                if (justificanteDestinatario != null && justificanteDestinatario.JustificanteDestinatario != null)
                {
                    var _documentManager = Mvx.IoCProvider.Resolve<Managers.IDocumentManager>();
                    // Concatenating a null Nombre gives an empty string, so a missing name
                    // produces the file name ".pdf".
                    await _documentManager.OpenPdf(justificanteDestinatario.JustificanteDestinatario, justificanteDestinatario.Nombre + ".pdf", justificanteDestinatario.Nombre);
                }
                else
                {
                    // If justificanteDestinatario is null, reading RejectedMessage throws, and the
                    // catch below passes that exception to HandleTalvotixError.
                    await _navigationService.ShowAlertDialogAsync(justificanteDestinatario!.RejectedMessage,
                        GetLocalizedSharedText("ErrorTitle"),
                        GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteGuardarJustificanteDestinatarioCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                return _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteVerResumenCommand();
                    },
                    () =>
                    {
                        return CanExecuteVerResumenCommand();

                    }));
            }
        }
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // International transfers open their own summary screen, and only the national
                // summary receives the VoP result.
                if (InputParameter.DatosOperacionTransferencia.IsTransferenciaInternacional)
                {
                    // In this branch the condition for OperacionInternacional is always true, so
                    // the original operation is copied as is. The if above it reads InputParameter
                    // without a null check, so a null InputParameter throws into the catch.
                    TransferenciasInternacionalResumenViewModelArgs Params = new TransferenciasInternacionalResumenViewModelArgs()
                    {
                        DatosOperacionTransferencia = InputParameter?.DatosOperacionTransferencia,
                        Beneficiario = InputParameter?.Beneficiario,
                        Ordenante = InputParameter?.Ordenante,
                        EsDesdeAgenda = InputParameter.EsDesdeAgenda,
                        OperacionInternacional = InputParameter.DatosOperacionTransferencia.IsTransferenciaInternacional ? InputParameter?.OperacionInternacional : null,
                        Flat = InputParameter?.Flat
                    };
                    await _navigationService.Navigate<TransferenciasInternacionalResumenViewModel, TransferenciasInternacionalResumenViewModelArgs>(Params);
                }
                else
                {
                    // In this branch the same condition is always false, so OperacionInternacional
                    // is set to null. ResultVoP is forwarded only here.
                    TransferenciasResumenViewModelArgs Params = new TransferenciasResumenViewModelArgs()
                    {
                        DatosOperacionTransferencia = InputParameter?.DatosOperacionTransferencia,
                        Beneficiario = InputParameter?.Beneficiario,
                        Ordenante = InputParameter?.Ordenante,
                        EsDesdeAgenda = InputParameter.EsDesdeAgenda,
                        OperacionInternacional = InputParameter.DatosOperacionTransferencia.IsTransferenciaInternacional ? InputParameter?.OperacionInternacional : null,
                        Flat = InputParameter?.Flat,
                        ResultVoP = InputParameter?.ResultVoP
                    };
                    await _navigationService.Navigate<TransferenciasResumenViewModel, TransferenciasResumenViewModelArgs>(Params);
                }
            }
            catch (Exception ex)
            {
                // Navigation failures in either branch end here and do not leave the screen.
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }


        public IMvxAsyncCommand ConfigurarTransferenciaPeriodicaCommand
        {
            get
            {
                return _configurarTransferenciaPeriodicaCommand ?? (_configurarTransferenciaPeriodicaCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteConfigurarTransferenciaPeriodicaCommand();
                    },
                    () =>
                    {
                        return CanExecuteConfigurarTransferenciaPeriodicaCommand();
                    }));
            }
        }
        /// <summary>
        /// Builds the destination from this transfer and opens periodic transfer creation
        /// prefilled, marked as a conversion of the finished transfer.
        /// </summary>
        private async Task ExecuteConfigurarTransferenciaPeriodicaCommand()
        {
            try
            {
                IsBusy = true;
                // Iban takes the beneficiary IBAN with spaces removed when it is non-empty, for
                // example "ES12 3456" becomes "ES123456". Otherwise it falls back to CuentaAbono
                // with its spaces kept. NumCuenta always takes CuentaAbono without spaces. A null
                // Beneficiario throws on .Nombre and is handled by the catch.
                var cuenta = new CuentaItemViewModel()
                {
                    Iban = !string.IsNullOrEmpty(InputParameter?.Beneficiario?.Iban) ? InputParameter?.Beneficiario?.Iban?.Replace(" ", "") : InputParameter?.DatosOperacionTransferencia?.CuentaAbono,
                    NumCuenta = InputParameter?.DatosOperacionTransferencia?.CuentaAbono?.Replace(" ", ""),
                    Tipo = TipoProducto.CUENTA,
                    BIC = InputParameter?.Beneficiario?.Bic,
                    NombreBeneficiario = InputParameter?.Beneficiario.Nombre,
                    IsDestinoAgenda = InputParameter.EsDesdeAgenda,
                    Alias = InputParameter?.DatosOperacionTransferencia?.AliasDestino,
                };
                TransferenciasPeriodicasCrearViewModelArgs args;

                // CuentaOrigen keeps the sender IBAN unchanged. Importe and Concepto read
                // DatosOperacionTransferencia without a null check, so a missing value throws into
                // the catch.
                args = new TransferenciasPeriodicasCrearViewModelArgs()
                {
                    CuentaOrigen = InputParameter?.Ordenante?.Iban,
                    CuentaDestino = cuenta,
                    Importe = InputParameter?.DatosOperacionTransferencia.Importe,
                    Concepto = InputParameter?.DatosOperacionTransferencia.Concepto,
                    ConvertirTransferenciaAPeriodica = true,
                    ResultVoP = InputParameter?.ResultVoP
                };

                await _navigationService.Navigate<TransferenciasPeriodicasCrearViewModel, TransferenciasPeriodicasCrearViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // IsBusy is cleared once navigation returns or fails.
                IsBusy = false;
            }
        }
        private bool CanExecuteConfigurarTransferenciaPeriodicaCommand()
        {
            return true;
        }

        /// <summary>
        /// The close button and OnBackNavigation both end up in ExecuteCerrarCommand.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                return _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteCerrarCommand();
                    },
                    () =>
                    {
                        return CanExecuteCerrarCommand();
                    }));
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Returns to the root view instead of stepping back, so the finished transfer
                // cannot be re-entered.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                // A failure to change presentation is reported to the user, and the screen stays
                // open.
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteCerrarCommand()
        {
            return true;
        }

        /// <summary>
        /// Set only by ObtenerJustificante: true when the sender receipt content was loaded.
        /// </summary>
        public bool JustificanteVisible
        {
            get => _JustificanteVisible;
            set
            {
                SetProperty(ref _JustificanteVisible, value);
            }
        }
        /// <summary>
        /// Set only by ObtenerJustificante: true when the recipient receipt content was loaded.
        /// </summary>
        public bool JustificanteDestinatarioVisible
        {
            get => _JustificanteDestinatarioVisible;
            set
            {
                SetProperty(ref _JustificanteDestinatarioVisible, value);
            }
        }


        /// <summary>
        /// Back navigation is treated as closing the screen, for the same reason.
        /// </summary>
        public async override Task OnBackNavigation()
        {
            // Errors are handled inside ExecuteCerrarCommand, so back navigation does not throw
            // from here.
            await ExecuteCerrarCommand();
        }

        /// <summary>
        /// Set once in Initialize from the TransferenciasPeriodicas operation rule; CanExecute for
        /// the matching command always returns true.
        /// </summary>
        public bool ConfigurarTransferenciaPeriodicaVisible
        {
            get => _ConfigurarTransferenciaPeriodicaVisible;
            set
            {
                SetProperty(ref _ConfigurarTransferenciaPeriodicaVisible, value);
            }
        }
    }
}
