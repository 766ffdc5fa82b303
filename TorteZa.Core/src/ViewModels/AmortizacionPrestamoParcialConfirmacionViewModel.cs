/*
 * Final confirmation step of a partial loan amortization wizard, opened with the loan detail of
 * the finished operation. On initialization it fetches the amortization receipt for that
 * operation's IdOperacion. It writes the receipt to a local PDF whose path is exposed through
 * Filepath, and then sends the completed-step analytics. The save command fetches the same receipt
 * again and opens it as a PDF. The summary command moves on to the summary screen carrying the
 * same input values, and closing is routed through back navigation.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Converters;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation arguments. DetallePrestamo must be set by the caller: both receipt fetches read
    /// its IdOperacion, and the summary navigation passes it on.
    /// </summary>
    public class AmortizacionPrestamoParcialConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public AmortizacionPrestamoParcialDetalleItemViewModel DetallePrestamo { get; set; }
    }

    public class AmortizacionPrestamoParcialConfirmacionViewModel : BaseWizardViewModel<AmortizacionPrestamoParcialConfirmacionViewModelArgs>
    {
        public AmortizacionPrestamoParcialConfirmacionViewModel() : base()
        {
            
        }

        /// <summary>
        /// Runs after base initialization. Any exception from the fetch or the file save skips
        /// ResumenFlat and goes to HandleTalvotixError, while finally clears IsBusy on either path.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                var justificante =
                    await Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>()
                    .GetJustificanteAmortizacionParcialV2(InputParameter.DetallePrestamo.IdOperacion);

                var filenameWithExtension = "JustificanteAmortizacion.pdf";

                // Filepath takes whatever path the document manager returns for the saved bytes,
                // and stays unset if saving throws.
                Filepath = await _documentManager.SaveFileFromByteArray(justificante.Justificante, filenameWithExtension);

                // Completion analytics are sent only after the receipt has been fetched and saved.
                ResumenFlat();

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

        private IMvxAsyncCommand _guardarJustificanteCommand;
        
        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                // The command is built on first read and cached in the field, so every binding
                // sees the same instance; its CanExecute callback always returns true.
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

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {

                // The document indicator and its localized loading text are set before the receipt
                // is requested.
                IsBusyDocumento = true;
                this.CargandoStr = this.GetLocalizedText(nameof(this.CargandoStr));
                // The receipt is fetched again here rather than read from the file saved during
                // Initialize.
                var fileInformation = await Mvx.IoCProvider.Resolve<IAmortizacionPrestamosManager>()
                    .GetJustificanteAmortizacionParcialV2(InputParameter.DetallePrestamo.IdOperacion);

                // This is cleared before the PDF is opened, so the indicator covers only the
                // fetch; finally clears it again if anything throws.
                IsBusyDocumento = false;

                // A null result or a null byte array shows the shared download-error alert instead
                // of opening anything.
                if (fileInformation?.Justificante != null)
                {
                    var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                    var filenameWithoutExtension = "JustificanteAmortizacion";                    

                    // The display name appends the current local date formatted as ddMMyyyy,
                    // giving JustificanteAmortizacion_ddMMyyyy.pdf with the digits filled in, and
                    // the viewer gets a fixed title.
                    await _documentManager.OpenPdf(fileInformation.Justificante, filenameWithoutExtension + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Justificante Amortizacion");
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync(this.GetLocalizedSharedText("ErrorDownloadFile"), this.GetLocalizedSharedText("ErrorTitle"), this.GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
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
            get { return filepath; }
            set { SetProperty(ref filepath, value); }
        }

        private IMvxAsyncCommand _verResumenCommand;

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
                // The summary screen receives the same DetallePrestamo and Flat values this screen
                // was opened with.
                AmortizacionPrestamoParcialResumenViewModelArgs argument = new()
                {
                    DetallePrestamo = InputParameter.DetallePrestamo,
                    Flat = InputParameter.Flat
                };

                await _navigationService.Navigate<AmortizacionPrestamoParcialResumenViewModel, AmortizacionPrestamoParcialResumenViewModelArgs>(argument);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }

        /// <summary>
        /// This adds nothing to the base behaviour. CerrarCommand goes through here, so closing and
        /// backing out act the same way.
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
                return cerrarCommand ?? (cerrarCommand =
                    new MvxAsyncCommand(async () =>
                    {
                        await ExecuteCerrarCommand();
                    }));
            }
        }
        private async Task ExecuteCerrarCommand()
        {
            await OnBackNavigation();
        }

        /// <summary>
        /// Every Flat value is read with null-conditional access, so a missing InputParameter or
        /// Flat sends nulls for those fields instead of throwing. The step, status and subsections
        /// are fixed to mark step 7 as completed, and event 13 carries the transaction id.
        /// </summary>
        public void ResumenFlat()
        {
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("financiacion", "amortizacion parcial", "7 operacion ok", "", "", "")
                    .WithProductType("prestamos")
                    .WithProductArea("particulares")
                    .WithProductName(InputParameter?.Flat?.ProductName)
                    .WithProductCode(InputParameter?.Flat?.ProductCode)
                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                    .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                    .WithProcessStep("7")
                    .WithProcessType("operativa cliente")
                    .WithProcessName("amortizacion parcial")
                    .WithProcessStatus("completado")
                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                    .WithEvent(13, InputParameter?.Flat?.TransactionId)
                    .Build());
        }
    }
}
