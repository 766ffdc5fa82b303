/*
 * Confirmation screen for an extraordinary contribution to a goal. Initialize fetches the receipt
 * for the input operation id through IOperativasMetasManager, saves its bytes as a PDF through
 * IDocumentManager and publishes the saved path in Filepath. GuardarJustificanteCommand fetches
 * the receipt again and opens it with a date-stamped name, or shows the rejection message when no
 * bytes come back. VerResumenCommand copies the input data, without the operation id, into the
 * summary step's arguments and navigates there. Every handler sends exceptions to
 * HandleTalvotixError.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Commands;
using MvvmCross.Localization;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using MvvmCross;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for this step: IdOperacion is used to fetch the receipt, while Flat, account, amount,
    /// goal and date are passed on to the summary screen.
    /// </summary>
    public class AportacionExtraordinariaMetaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public CuentaItemViewModel CuentaSeleccionada { get; set; }
        public AmountViewModel Importe { get; set; }
        public MetaItemViewModel Meta { get; set; }
        public string FechaOperacion { get; set; }
        /// <summary>
        /// Key passed to GetJustificanteAportacionEnMeta by both Initialize and the save command.
        /// </summary>
        public Guid IdOperacion { get; set; }
    }
    public class AportacionExtraordinariaMetaConfirmacionViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaMetaConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        #region Methods

        #region Object lifecycle        
        public AportacionExtraordinariaMetaConfirmacionViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                Guid idOperacion = InputParameter.IdOperacion;
                // A null response or a null Justificante byte array leaves Filepath unset instead
                // of raising an error.
                GetJustificanteCreacionAportacionResponse justificanteOperacion = await Mvx.IoCProvider.Resolve<IOperativasMetasManager>().GetJustificanteAportacionEnMeta(idOperacion);
                IDocumentManager _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                if (justificanteOperacion != null && justificanteOperacion.Justificante != null)
                {
                    // The saved name is NombreDocumento plus ".pdf" with no date, so a document
                    // named Recibo is stored as Recibo.pdf.
                    Filepath = await _documentManager.SaveFileFromByteArray(justificanteOperacion.Justificante, justificanteOperacion.NombreDocumento + ".pdf");
                }
            }
            catch (Exception ex)
            {
                // Load failures pass true, while the command handlers below pass false.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                // Runs on every path, including an empty receipt and an exception.
                IsBusy = false;
            }
        }

        private string filepath;
        /// <summary>
        /// Path of the receipt saved during Initialize; it stays null when no receipt bytes were
        /// returned, and SetProperty raises change notification for bindings.
        /// </summary>
        public string Filepath
        {
            get => filepath;
            set => SetProperty(ref filepath, value);
        }
        #endregion

        #region Guardar documento operacion

        private IMvxAsyncCommand _guardarJustificanteCommand;
        /// <summary>
        /// Created on first access and cached, so every binding shares one instance; its
        /// can-execute check always returns true.
        /// </summary>
        public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ?? (_guardarJustificanteCommand = new MvxAsyncCommand(async () => { await ExecuteGuardarJustificanteCommand(); }, () => { return CanExecuteGuardarJustificanteCommand(); }));

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // Uses IsBusyDocumento rather than IsBusy, and the finally block resets it.
                IsBusyDocumento = true;
                Guid idOperacion = InputParameter.IdOperacion;
                // The receipt is requested again instead of reusing the Initialize result, so each
                // press makes a new service call.
                GetJustificanteCreacionAportacionResponse justificanteOperacion = await Mvx.IoCProvider.Resolve<IOperativasMetasManager>().GetJustificanteAportacionEnMeta(idOperacion);
                if (justificanteOperacion != null && justificanteOperacion.Justificante != null)
                {
                    IDocumentManager _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    // The opened file's name adds an underscore and the current local date as
                    // ddMMyyyy. For a document named Recibo, the name is Recibo_ followed by eight
                    // date digits and .pdf.
                    await _documentManager.OpenPdf(justificanteOperacion.Justificante, justificanteOperacion.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", justificanteOperacion.NombreDocumento);
                }
                else
                {
                    // When no bytes come back, the response's RejectedMessage is shown in an alert
                    // with the shared error title and Ok text.
                    await _navigationService.ShowAlertDialogAsync(justificanteOperacion.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally { IsBusyDocumento = false; }
        }

        /// <summary>
        /// Always enabled.
        /// </summary>
        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }
        #endregion

        #region Ver resumen operacion
        private IMvxAsyncCommand _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () => { await ExecuteVerResumenCommand(); }, () => { return CanExecuteVerResumenCommand(); }));

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Null-conditional reads give null fields when InputParameter is null, and
                // IdOperacion is not carried to the summary.
                AportacionExtraordinariaMetaResumenViewModelArgs aportacionExtraordinariaMetaResumenViewModelArgs = new AportacionExtraordinariaMetaResumenViewModelArgs
                {
                    Flat = InputParameter?.Flat,
                    CuentaSeleccionada = InputParameter?.CuentaSeleccionada,
                    Importe = InputParameter?.Importe,
                    Meta = InputParameter?.Meta,
                    FechaOperacion = InputParameter?.FechaOperacion
                };
                await _navigationService.Navigate<AportacionExtraordinariaMetaResumenViewModel, AportacionExtraordinariaMetaResumenViewModelArgs>(aportacionExtraordinariaMetaResumenViewModelArgs);
            }
            catch (Exception ex)
            {
                // Navigation failures are handled with the false flag, like the save command.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }
        #endregion

        #endregion
    }
}
