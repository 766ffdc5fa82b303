/*
 * Runs the confirmation step after a loan cancellation. Initialize resolves the document and
 * amortization managers from the IoC container, fetches the cancellation receipt for the operation
 * id in the input, saves it as a file and exposes the path through Filepath.
 * GuardarJustificanteCommand fetches the receipt again and opens it as a PDF with a date-stamped
 * name, or shows an alert when no content comes back. VerResumenCommand moves to the summary view
 * with the same cancellation detail and Flat value, and CerrarCommand runs the back navigation.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The cancellation item's IdOperacion selects which receipt is requested.
    /// </summary>
    public class CancelarPrestamoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public CancelarPrestamoItemViewModel DetalleCancelacion { get; set; }
    }
    public class CancelarPrestamoConfirmacionViewModel : BaseWizardViewModel<CancelarPrestamoConfirmacionViewModelArgs>
    {

        public CancelarPrestamoConfirmacionViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                // Resolved from the container at call time rather than injected through the
                // constructor.
                IDocumentManager _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                var getJustificanteResponse = await Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>()
                                        .GetJustificanteAmortizacionTotalV2(InputParameter.DetalleCancelacion.IdOperacion);

                // The name is fixed, so each initialization saves under the same file name.
                string name = "JustificanteCancelacion.pdf";

                // Filepath stays unset if the download or the save throws, because the exception
                // is handled below.
                Filepath = await _documentManager.SaveFileFromByteArray(getJustificanteResponse.Justificante, name);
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
        private IMvxAsyncCommand _guardarJustificanteCommand;
        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                _guardarJustificanteCommand = _guardarJustificanteCommand ?? new MvxAsyncCommand(
                async () => await ExecuteGuardarJustificanteCommand(),
                    () => CanExecuteGuardarJustificanteCommand());
                return _guardarJustificanteCommand;
            }
        }
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // IsBusyDocumento is cleared right after the download, so the indicator is off
                // before the viewer or alert appears; the finally block clears it again when an
                // exception skips that line.
                IsBusyDocumento = true;
                CargandoStr = GetLocalizedText("CargandoStr");
                var getJustificanteResponse = await Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>().GetJustificanteAmortizacionTotalV2(InputParameter.DetalleCancelacion.IdOperacion);
                IsBusyDocumento = false;
                // A null response or a null byte array leads to the error alert instead of opening
                // a viewer.
                if (getJustificanteResponse != null && getJustificanteResponse.Justificante != null)
                {
                    IDocumentManager _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                    string prefix = "JustificanteCancelacion";
                    // The name joins the prefix, an underscore and the current local date as
                    // ddMMyyyy digits, so receipts opened on different days get different names.
                    await _documentManager.OpenPdf(getJustificanteResponse.Justificante, prefix + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Justificante Cancelación");
                }
                else
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorDownloadFile"), GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        private string filepath;
        public string Filepath
        {
            get =>
                filepath;
            set => SetProperty(ref filepath, value);
        }

        private IMvxAsyncCommand _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                _verResumenCommand = _verResumenCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteVerResumenCommand(),
                    () => CanExecuteVerResumenCommand()
                    );
                return _verResumenCommand;
            }
        }

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Flat is passed through unchanged from this view's own input parameter.
                var args = new CancelarPrestamoResumenViewModelArgs { 
                    DetalleCancelacion = InputParameter.DetalleCancelacion,
                    Flat = InputParameter.Flat
                };
                await _navigationService.Navigate<CancelarPrestamoResumenViewModel, CancelarPrestamoResumenViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }

        /// <summary>
        /// Only delegates to the base behaviour; CerrarCommand relies on it.
        /// </summary>
        public override Task OnBackNavigation()
        {

            return base.OnBackNavigation();
        }

        private IMvxAsyncCommand cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                // No CanExecute is supplied, so the command can always run.
                cerrarCommand = cerrarCommand ?? new MvxAsyncCommand(async () => await ExecuteCerrarCommand());
                return cerrarCommand;
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            await OnBackNavigation();
        }
    }
}
