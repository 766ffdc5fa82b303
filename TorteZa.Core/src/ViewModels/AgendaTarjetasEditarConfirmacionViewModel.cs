/*
 * Shows the result screen after a card in the card book has been edited and signed successfully.
 * Initialize copies the edited card's holder, alias and number, plus the receipt bytes and receipt
 * name, from the navigation arguments into bindable properties. From there the user can open the
 * receipt as a PDF through the document manager, go to a summary of the same card, or return to
 * the card book list. A back request takes that same return path to the list.
 */
using TorteZa.Core.Managers;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The arguments are filled by the signing screen when it finishes successfully: AgendaTarjeta,
    /// Justificante and NombreJustificante.
    /// </summary>
    public class AgendaTarjetasEditarConfirmacionViewModel : BaseReturnableWizardViewModel<AgendaTarjetasEditarConfirmacionViewModelArgs>
    {
        /// <summary>
        /// Set once in Initialize and read only by the PDF command, which builds the file name and
        /// document title from it.
        /// </summary>
        private string _nombreJustificante;
        private byte[] _justificante;
        private string _titular;
        private string _alias;
        private string _numTarjeta;
        private IMvxAsyncCommand _descargarJustificanteCommand;
        private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _volverAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public AgendaTarjetasEditarConfirmacionViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                Titular = InputParameter?.AgendaTarjeta.Nombre;
                // An alias that is null or empty is shown as the localized "SinAlias" text, so the
                // view is never bound to a blank alias.
                Alias = !string.IsNullOrEmpty(InputParameter?.AgendaTarjeta.Alias) ? InputParameter?.AgendaTarjeta.Alias : GetLocalizedText("SinAlias");
                NumTarjeta = InputParameter?.AgendaTarjeta.NumeroTarjeta;
                Justificante = InputParameter?.Justificante;
                // When the server sent no document name, the screen title is used as the receipt
                // name, so the PDF still gets a file name and a caption.
                _nombreJustificante = (InputParameter.NombreJustificante != null) ? InputParameter.NombreJustificante : this.Title;

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        public byte[] Justificante { get { return _justificante; } set { SetProperty(ref _justificante, value); } }
        public string Titular { get { return _titular; } set { SetProperty(ref _titular, value); } }
        public string Alias { get { return _alias; } set { SetProperty(ref _alias, value); } }
        public string NumTarjeta { get { return _numTarjeta; } set { SetProperty(ref _numTarjeta, value); } }
        /// <summary>
        /// The command is created on first access and cached in _descargarJustificanteCommand, so
        /// every binding gets the same instance.
        /// </summary>
        public IMvxAsyncCommand GuardarJustificanteCommand => _descargarJustificanteCommand ?? (_descargarJustificanteCommand = new MvxAsyncCommand(ExecuteGuardarJustificanteCommand, CanExecuteGuardarJustificanteCommand));
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // Uses IsBusyDocumento rather than IsBusy, so opening the PDF has a busy flag of
                // its own, separate from the screen-wide one.
                IsBusyDocumento = true;
                // With no receipt bytes the command ends silently: nothing is opened and no error
                // is shown.
                if (Justificante != null)
                {
                    var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    // The file name is the receipt name, an underscore, the current day, month and
                    // four-digit year as eight digits with no separators, then .pdf. For the name
                    // "Recibo" that gives "Recibo_" plus eight digits plus ".pdf". The bare name
                    // is passed as the document title.
                    await documentManager.OpenPdf(Justificante, _nombreJustificante + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", _nombreJustificante);
                }
            }
            catch (Exception ex)
            {
                // navigateBack: false keeps the user on this confirmation screen when opening the
                // PDF fails.
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        private bool CanExecuteGuardarJustificanteCommand() => true;

        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(ExecuteVerResumenCommand, CanExecuteVerResumenCommand));
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // The summary screen gets only the card item, not the receipt.
                var args = new AgendaTarjetasEditarResumenViewModelArgs
                {
                    AgendaTarjeta = InputParameter.AgendaTarjeta
                };
                await _navigationService.Navigate<AgendaTarjetasEditarResumenViewModel, AgendaTarjetasEditarResumenViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
        }
        private bool CanExecuteVerResumenCommand() => true;

        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(ExecuteVolverAInicioCommand, CanExecuteVolverAInicioCommand));
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Goes to the card book list instead of stepping back through the wizard's earlier
                // screens.
                await _navigationService.Navigate<AgendaTarjetasViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
        }
        private bool CanExecuteVolverAInicioCommand() => true;

        /// <summary>
        /// Back requests reuse VolverAInicioCommand, so they lead to the card list and not back to
        /// the signing step.
        /// </summary>
        public async override Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
    }
}
