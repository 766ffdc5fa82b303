/*
 * Builds a read-only summary of an edited card from the item passed in by the confirmation screen,
 * filling the display properties once in Initialize. Each property raises change notification
 * through SetProperty, so bound views refresh. Two commands leave the screen: one opens the card
 * book list and the other returns to the root view, and the back action reuses the second. Errors
 * in setup or navigation go to HandleTalvotixError instead of propagating, and IsBusy is cleared
 * after setup whether or not it fails.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Presenters;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries only the card item; the summary reads its Nombre, Alias and NumeroTarjeta.
    /// </summary>
    public class AgendaTarjetasEditarResumenViewModelArgs : BaseViewModelArgs
    {
        public AgendaTarjetasItemViewModel AgendaTarjeta { get; set; }
    }
    /// <summary>
    /// Summary of the edited card, reached from the confirmation screen.
    /// </summary>
    public class AgendaTarjetasEditarResumenViewModel : BaseReturnableWizardViewModel<AgendaTarjetasEditarResumenViewModelArgs>
    {
        private string fecha;
        private string _titular;
        private string _alias;
        private string _numTarjeta;
        private IMvxAsyncCommand _volverAgendaTarjetasCommand;
        private IMvxAsyncCommand _volverAInicioCommand;
        /// <summary>
        /// Marked as a non-returnable checkpoint, so going back cannot re-enter the wizard steps
        /// behind this screen.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public AgendaTarjetasEditarResumenViewModel() : base()
        {

        }
        public override async Task Initialize()
        {
            // The base setup runs before the try block, so an exception from it is not handled by
            // this method.
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The date uses the current culture's short month name, lower-cased with dots
                // removed, for example "05/mar./2024" becomes "05/mar/2024".
                Fecha = DateTime.Now.ToString("dd/MMM/yyyy").ToLower().Replace(".", "");
                // The null-conditional guards only InputParameter; a null AgendaTarjeta throws
                // here and ends in the catch block, leaving Titular, Alias and NumTarjeta unset.
                Titular = InputParameter?.AgendaTarjeta.Nombre;
                // An empty or null alias is replaced with the localized "SinAlias" text.
                Alias = !string.IsNullOrEmpty(InputParameter?.AgendaTarjeta.Alias) ? InputParameter?.AgendaTarjeta.Alias : GetLocalizedText("SinAlias");
                NumTarjeta = InputParameter?.AgendaTarjeta.NumeroTarjeta;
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

        /// <summary>
        /// Filled from the device clock when Initialize runs, so it shows the day the screen was
        /// opened.
        /// </summary>
        public string Fecha { get { return fecha; } set { SetProperty(ref fecha, value); } }
        public string Titular { get { return _titular; } set { SetProperty(ref _titular, value); } }
        public string Alias { get { return _alias; } set { SetProperty(ref _alias, value); } }
        public string NumTarjeta { get { return _numTarjeta; } set { SetProperty(ref _numTarjeta, value); } }

        /// <summary>
        /// Created on first access and cached, so every binding gets the same command instance.
        /// </summary>
        public IMvxAsyncCommand VolverAgendaTarjetasCommand => _volverAgendaTarjetasCommand ?? (_volverAgendaTarjetasCommand = new MvxAsyncCommand(ExecuteVolverAgendaTarjetasCommand, CanExecuteVolverAgendaTarjetasCommand));
        private async Task ExecuteVolverAgendaTarjetasCommand()
        {
            try
            {
                await _navigationService.Navigate<AgendaTarjetasViewModel>(null);
            }
            catch (Exception ex)
            {
                // navigateBack is false, so a failed navigation leaves the user on this summary.
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
        }
        private bool CanExecuteVolverAgendaTarjetasCommand() => true;

        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(ExecuteVolverAInicioCommand, CanExecuteVolverAInicioCommand));
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Returns to the root view without clearing the navigation history.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false), CancellationToken.None);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
        }
        private bool CanExecuteVolverAInicioCommand() => true;

        /// <summary>
        /// Back runs the same command as the go-to-start action instead of returning to the
        /// confirmation screen.
        /// </summary>
        public async override Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
    }
}
