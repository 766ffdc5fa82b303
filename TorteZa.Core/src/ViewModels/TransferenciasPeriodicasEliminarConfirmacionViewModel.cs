/*
 * Fetches the receipt of the periodic order named by IdOrden, writes its bytes to a PDF file and
 * exposes that file's path. Back and cancel both reset navigation to the root view instead of
 * returning to earlier wizard steps.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Result screen of a deleted standing transfer: saves the server's receipt to a file for
    /// sharing; back and cancel both lead home, as after an edit.
    /// </summary>
    public class TransferenciasPeriodicasEliminarConfirmacionViewModel : BaseReturnableWizardViewModel<TransferenciasPeriodicasEliminarConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                var response = await MvvmCross.Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>().ObtenerJustificantePeriodica(InputParameter?.IdOrden);

                // With no response or no receipt bytes, nothing is saved and Filepath stays null.
                if (response != null && response.Justificante != null)
                {
                    // The file name is the server's Nombre plus ".pdf", so a Nombre of "Recibo" is
                    // saved as "Recibo.pdf".
                    Filepath = await MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>().SaveFileFromByteArray(response.Justificante, response.Nombre + ".pdf");
                }
            }
            catch (Exception ex)
            {
                // A failed fetch or save goes to the error handler, and IsBusy is still cleared in
                // finally.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private string _filepath;
        public string Filepath
        {
            get => _filepath;
            set => SetProperty(ref _filepath, value);
        }

        public override async Task<bool> OnCancelRequested()
        {
            // Cancel reports true after switching to the root view, the same presentation change
            // that back navigation makes.
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            return true;
        }

        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
    }
}
