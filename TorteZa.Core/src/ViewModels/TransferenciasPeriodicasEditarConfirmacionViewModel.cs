/*
 * Holds the order data handed over once a recurring transfer has been edited, and the screen that
 * shows the result. Initialize asks the transfers manager for the order's receipt by IdOrden and,
 * when bytes come back, saves them and exposes the saved path through Filepath. The receipt
 * command fetches the receipt again and opens it as a PDF, the summary command forwards the same
 * input data, and the home command resets navigation to the root. Cancel and back both run the
 * home command, so every exit from this screen leads to the root view. Loading uses IsBusy, while
 * opening the document uses IsBusyDocumento.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Every field is read with a null-conditional when forwarded, so a missing input object or
    /// field reaches the summary screen as null instead of throwing.
    /// </summary>
    public class TransferenciasPeriodicasEditarConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public string IdOrden { get; set; }
        public string NombreCuentaOrigen { get; set; }
        public TransfPeriodicaDto Orden { get; set; }
        public string ConceptoUsuario { get; set; }
        public AmountViewModel Importe { get; set; }
        /// <summary>
        /// Unlike the other fields, this setter is internal, so only code in the same assembly can
        /// fill it; here it is a plain string.
        /// </summary>
        public string ConceptoSelector { get; internal set; }
        /// <summary>
        /// Passed unchanged to the summary screen.
        /// </summary>
        public string IbanCuentaSeleccionada { get; set; }
    }

    /// <summary>
    /// Final screen after editing a recurring transfer; it offers the PDF receipt, a summary, and
    /// return to the home screen.
    /// </summary>
    public class TransferenciasPeriodicasEditarConfirmacionViewModel : BaseReturnableWizardViewModel<TransferenciasPeriodicasEditarConfirmacionViewModelArgs>
    {

        /// <summary>
        /// Non-returnable, so back and cancel both lead home instead of into the finished edit.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        #region Properties
        /// <summary>
        /// Backing field for Filepath, which stays null until Initialize saves a receipt.
        /// </summary>
        private string filepath;

        #endregion
        #region Member Variables
        /// <summary>
        /// Each command is created lazily on first access and then reused, so bindings and the
        /// cancel and back handlers share the same instance.
        /// </summary>
        private IMvxAsyncCommand _guardarJustificanteCommand;
        private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _volverAInicioCommand;
        #endregion

        #region Constructors
        public TransferenciasPeriodicasEditarConfirmacionViewModel()
        {
        }
        #endregion
        #region Lifecycle methods
        /// <summary>
        /// base.Initialize is awaited outside the try block, so its failures are not routed to the
        /// error handler below.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The receipt is fetched up front and saved to a file; on failure the error is
                // handled and Filepath stays null.
                var response = await MvvmCross.Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>().ObtenerJustificantePeriodica(InputParameter?.IdOrden);
                IDocumentManager documentManager = MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>();

                if (response != null && response.Justificante != null)
                {
                    // The file is named from the server's name with ".pdf" added.
                    Filepath = await documentManager.SaveFileFromByteArray(response.Justificante, response.Nombre+".pdf");
                }
            }
            catch (Exception ex)
            {
                // Only this call passes true as the second argument; the command handlers pass
                // false with otherwise identical arguments.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion
        #region Properties



        /// <summary>
        /// Assigned only in Initialize, and SetProperty raises the change notification that bound
        /// views react to.
        /// </summary>
        public string Filepath
        {
            get { return filepath; }
            set { SetProperty(ref filepath, value); }
        }
        #endregion
        #region Commands
        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                // With allowConcurrentExecutions set to false, the command refuses a new run while
                // one is still in progress, so repeated taps do not start parallel downloads.
                return _guardarJustificanteCommand ?? (_guardarJustificanteCommand = new MvxAsyncCommand(
                            async () =>
                            {
                                await ExecuteGuardarJustificanteCommand();
                            },
                            () =>
                            {
                                return CanExecuteGuardarJustificanteCommand();
                            }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Fetches the receipt again rather than using the saved file, and opens it under a name
        /// with today's date in ddMMyyyy form, for example "Recibo_05032024.pdf".
        /// </summary>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // Uses the document busy flag rather than IsBusy, so only the receipt action shows
                // as loading.
                IsBusyDocumento = true;
                var response = await MvvmCross.Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>().ObtenerJustificantePeriodica(InputParameter?.IdOrden);

                // If response itself is null, the else branch throws when it reads
                // RejectedMessage, and the catch at the end of this method handles the error
                // instead of the alert.
                if (response != null && response.Justificante != null)
                {
                    await MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(response.Justificante, response.Nombre + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", response.Nombre);
                }
                else
                {
                    // Used when the response has no receipt bytes; it shows the server's rejection
                    // message.
                    await _navigationService.ShowAlertDialogAsync(response.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        /// <summary>
        /// Always true, so this command is unavailable only while a run is in progress.
        /// </summary>
        private bool CanExecuteGuardarJustificanteCommand()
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
                            }, allowConcurrentExecutions: false));
            }
        }

        /// <summary>
        /// Because every field is read with a null-conditional, a null InputParameter still
        /// navigates, and the summary screen receives all fields as null.
        /// </summary>
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Passes the same order data on to the summary screen.
                await this._navigationService.Navigate<TransferenciasPeriodicasEditarResumenViewModel, TransferenciasPeriodicasEditarResumenViewModelArgs>(new TransferenciasPeriodicasEditarResumenViewModelArgs()
                {
                    IdOrden = InputParameter?.IdOrden,
                    NombreCuentaOrigen = InputParameter?.NombreCuentaOrigen,
                    Orden = InputParameter?.Orden,
                    ConceptoSelector=InputParameter?.ConceptoSelector,
                    Importe=InputParameter?.Importe,
                    ConceptoUsuario = InputParameter?.ConceptoUsuario,
                    IbanCuentaSeleccionada = InputParameter?.IbanCuentaSeleccionada
                });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        /// <summary>
        /// Always true; availability depends only on the non-concurrent setting.
        /// </summary>
        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                return _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(
                            async () =>
                            {
                                await ExecuteVolverAInicioCommand();
                            },
                            () =>
                            {
                                return CanExecuteVolverAInicioCommand();
                            }, allowConcurrentExecutions: false));
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Resets navigation to the root view, discarding the wizard stack.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        /// <summary>
        /// Always true, so home navigation can be requested at any time, including from cancel and
        /// back.
        /// </summary>
        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Cancel is reported as handled after going home, so the default cancel handling does not
        /// run as well.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            // Goes through the command rather than calling ExecuteVolverAInicioCommand directly,
            // so a cancel arriving while the home command is still running does not start a second
            // navigation.
            await this.VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Back navigation also goes home rather than to the previous wizard step.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            // Shares the home command with cancel, so navigation errors on back are handled by the
            // same catch block.
            await this.VolverAInicioCommand.ExecuteAsync();
        }

    }
}
