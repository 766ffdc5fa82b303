/*
 * Closing screen of the flow that cancels an extra contribution to an employment pension plan. On
 * Initialize it requests the cancellation receipt for the operation id in its arguments and saves
 * the receipt bytes to a file whose path is exposed through Filepath. GuardarJustificanteCommand
 * requests the same receipt again and opens it as a PDF, so the saved file and the opened document
 * come from two separate requests. The close command, the return-home command and back navigation
 * all send a RootViewPresentationHint instead of stepping back one screen.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;


namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the operation id that both Initialize and GuardarJustificanteCommand pass to the
    /// receipt request.
    /// </summary>
    public class AnularAportacionExtraordinariaPlanPensionesEmpleoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
    }

    public class AnularAportacionExtraordinariaPlanPensionesEmpleoConfirmacionViewModel : BaseReturnableWizardViewModel<AnularAportacionExtraordinariaPlanPensionesEmpleoConfirmacionViewModelArgs>
    {

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        /// <summary>
        /// Backing field for Filepath; it stays null when the receipt request fails or returns no
        /// bytes.
        /// </summary>
        private string filepath;
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // Set inside the try so that the finally block clears it whether the receipt
                // request succeeds or throws.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                var response = await Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>().ObtenerJustificanteAnulacionAportacionPlanEmpleo(InputParameter.IdOperacion);
                var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // A null response or missing receipt bytes is not an error here: Filepath simply
                // keeps its previous value.
                if (response != null && response.Justificante != null)
                {
                    // A null Nombre becomes an empty string before it reaches the document
                    // manager, and the destination path it returns becomes Filepath.
                    var destPath = await documentManager.SaveFileFromByteArray(response.Justificante, response.Nombre ?? "");
                    Filepath = destPath;
                }
            }
            catch (Exception ex)
            {
                // Initialization errors pass true as the second argument, while the command
                // handlers below pass false.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Filepath
        {
            get => filepath;
            // SetProperty raises the change notification only when the new path differs from the
            // stored one.
            set => SetProperty(ref filepath, value);
        }
        private IMvxAsyncCommand _guardarJustificanteCommand;
        /// <summary>
        /// Created on first access and then cached in the field, so every read returns the same
        /// command instance.
        /// </summary>
        public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ??= new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteGuardarJustificanteCommand();
                },
                () => { return CanExecuteGuardarJustificanteCommand(); }
            );

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusyDocumento = true;
                // The receipt is requested again instead of reusing the file saved during
                // Initialize.
                var associatedDocument = await Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>().ObtenerJustificanteAnulacionAportacionPlanEmpleo(InputParameter.IdOperacion);
                if (associatedDocument != null && associatedDocument.Justificante != null)
                {
                    // The file name gets today's date as ddMMyyyy plus an underscore in front of
                    // Nombre, while Nombre alone is passed as the last argument.
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(associatedDocument.Justificante,
                        DateTime.Now.ToString("ddMMyyyy") + "_" + associatedDocument.Nombre, associatedDocument.Nombre);
                }
                else
                {
                    // Reached when no receipt bytes come back; the RejectedMessage from the
                    // response is shown with the shared error title and OK text.
                    await _navigationService.ShowAlertDialogAsync(associatedDocument.RejectedMessage,
                        GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                // Uses IsBusyDocumento rather than IsBusy, so opening the document has its own
                // busy flag, separate from initialization.
                IsBusyDocumento = false;
            }

        }

        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _VolverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand => _VolverAInicioCommand ??= new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteVolverAInicioCommand();
                },
                () => { return CanExecuteVolverAInicioCommand(); }
            );

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteCerrarCommand();
                },
                () => { return CanExecuteCerrarCommand(); }
            );

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteCerrarCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation also resets to the root view instead of returning to the previous wizard
        /// step.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
    }
}
