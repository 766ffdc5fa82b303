/*
 * Runs the confirmation step after a decesos insurance contract is signed. Initialize fetches the
 * justificante for the signing operation id in InputParameter.DatosSeguroDecesos, saves it as a
 * local PDF and exposes its path through the bindable Filepath. The commands can open the same
 * justificante again as a PDF, go to the signed documents mailbox, continue to the summary screen
 * with the same insurance data and Flat, or go to the home summary. Initialize and the open and
 * continue commands need InputParameter.DatosSeguroDecesos to be set. Every command except the
 * home one sends failures to HandleTalvotixError.
 */
using System;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the confirmation screen; DatosSeguroDecesos must carry the IdOperacionFirma used
    /// to fetch the justificante, and it is passed on unchanged to the summary screen.
    /// </summary>
    public class ContratacionDecesosConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosDecesosItemViewModel DatosSeguroDecesos { get; set; } 
    }

    public class ContratacionDecesosConfirmacionViewModel : BaseReturnableWizardViewModel<ContratacionDecesosConfirmacionViewModelArgs>
    {
        #region Constructors
        #endregion

        #region Backing Fields
        /// <summary>
        /// Backing field for Filepath; it stays null until a justificante with content has been
        /// saved.
        /// </summary>
        private string filepath;
        #endregion

        #region Lifecycle

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar { get => true; }
        public ContratacionDecesosConfirmacionViewModel()
        {
        }
        /// <summary>
        /// Base initialization runs first so that InputParameter and the localized texts are
        /// available; IsBusy covers only the download and save.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

               var segurosDecesos = Mvx.IoCProvider.Resolve<ISegurosDecesosManager>();
               // The signing operation id is the only key used to request the justificante; a null
               // DatosSeguroDecesos throws here and is handled in the catch without setting
               // Filepath.
               GetJustificanteSeguroDecesosResponse justificanteResponse = await segurosDecesos.ObtenerJustificanteSeguroDecesos(InputParameter.DatosSeguroDecesos.IdOperacionFirma);

               var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
               // When the response or its byte content is null, nothing is saved and Filepath
               // keeps its previous value, so no error is shown at this step.
               if (justificanteResponse != null && justificanteResponse.Justificante != null)
               {
                   // The file name is the Nombre from the response plus ".pdf"; for example, a
                   // Nombre of "Justificante" is saved as "Justificante.pdf". Assigning Filepath
                   // raises the property change for the bound view.
                   Filepath = await documentManager.SaveFileFromByteArray(justificanteResponse.Justificante, justificanteResponse.Nombre + ".pdf");
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region Methods

        #endregion

        #region Bindable Properties
        public string Filepath
        {
            get { return filepath; }
            set { SetProperty(ref filepath, value); }
        }

        private IMvxAsyncCommand _guardarJustificanteCommand;


        /// <summary>
        /// Gets the GuardarJustificanteCommand command.
        /// </summary>
        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                return _guardarJustificanteCommand ?? (_guardarJustificanteCommand = new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(), () => CanExecuteGuardarJustificanteCommand()));
            }
        }

        /// <summary>
        /// Requests the justificante again from the manager instead of reusing the saved file, then
        /// opens it as a PDF. The outer try/finally clears IsBusyDocumento even if the error
        /// handler itself throws.
        /// </summary>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                try
                {
                    IsBusyDocumento = true;

                    var segurosDecesos = Mvx.IoCProvider.Resolve<ISegurosDecesosManager>();
                    GetJustificanteSeguroDecesosResponse justificanteResponse = await segurosDecesos.ObtenerJustificanteSeguroDecesos(InputParameter.DatosSeguroDecesos.IdOperacionFirma);

                    if (justificanteResponse != null && justificanteResponse.Justificante != null)
                    {
                        var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                        // The opened file name adds an underscore and the current local date in
                        // ddMMyyyy form to Nombre; for example, "Poliza" becomes "Poliza_"
                        // followed by two-digit day, two-digit month, four-digit year and ".pdf".
                        // Nombre is also passed as the third argument.
                        await documentManager.OpenPdf(justificanteResponse.Justificante, justificanteResponse.Nombre + '_' + DateTime.Now.ToString("ddMMyyyy") + ".pdf", justificanteResponse.Nombre);
                    }
                    else
                    {
                        // Shows the response's RejectedMessage in an alert using the shared error
                        // title and OK texts.
                        await _navigationService.ShowAlertDialogAsync(justificanteResponse.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                    }
                }
                catch (Exception e)
                {
                    await HandleTalvotixError(e, false);
                }
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }


        /// <summary>
        /// Always true, so the command is never disabled; this holds for every CanExecute method in
        /// this class.
        /// </summary>
        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _irDocumentosFirmadosCommand;


        /// <summary>
        /// Gets the IrDocumentosFirmadosCommand command.
        /// </summary>
        public IMvxAsyncCommand IrDocumentosFirmadosCommand
        {
            get
            {
                return _irDocumentosFirmadosCommand ?? (_irDocumentosFirmadosCommand = new MvxAsyncCommand(async () => await ExecuteIrDocumentosFirmadosCommand(), () => CanExecuteIrDocumentosFirmadosCommand()));
            }
        }

        /// <summary>
        /// Applies the root presentation hint before navigating, so the signed documents mailbox
        /// opens only after the presentation has changed. The mailbox receives fresh empty
        /// arguments.
        /// </summary>
        private async Task ExecuteIrDocumentosFirmadosCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
                var args = new BuzonDocumentosFirmadosViewModelArgs();
                await _navigationService.Navigate<BuzonDocumentosFirmadosViewModel, BuzonDocumentosFirmadosViewModelArgs>(args);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteIrDocumentosFirmadosCommand()
        {
            return true;
        }


        private IMvxAsyncCommand _continuarCommand;

        /// <summary>
        /// Gets the ContinuarCommand command.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Flat is read with a null check, but DatosSeguroDecesos is not, so a null
                // InputParameter ends in HandleTalvotixError without navigation.
                var args = new ContratacionDecesosResumenViewModelArgs
                {
                    Flat = InputParameter?.Flat,
                    DatosSeguroDecesos = InputParameter.DatosSeguroDecesos
                };

                await _navigationService.Navigate<ContratacionDecesosResumenViewModel, ContratacionDecesosResumenViewModelArgs>(args);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        private IMvxAsyncCommand cerrarCommand;


        /// <summary>
        /// Gets the CerrarCommand command.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                return cerrarCommand ?? (cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand()));
            }
        }

        /// <summary>
        /// Goes to the home summary without arguments; there is no try/catch here, so any exception
        /// goes to the command.
        /// </summary>
        private async Task ExecuteCerrarCommand()
        {
            await _navigationService.Navigate<HomeResumenViewModel>();
        }
        #endregion

        #region Overrides

        #endregion        
    }
}
