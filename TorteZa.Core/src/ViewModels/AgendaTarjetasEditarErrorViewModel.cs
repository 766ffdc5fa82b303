/*
 * Shows the failure screen of the card-edit flow, which is reached when starting or finishing the
 * signed operation reports an error. Initialize builds one localized description from the holder
 * name and a masked card number taken from the arguments. The user can go to the card book list or
 * return to the app's root view. A back request takes the root-view path.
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
    /// Filled by the signing screen from the card being edited. Both values are read only when
    /// building Descripcion.
    /// </summary>
    public class AgendaTarjetasEditarErrorViewModelArgs : BaseViewModelArgs
    {
        public string TitularTarjeta { get; set; }
        public string NumeroTarjeta { get; set; }
    }
    public class AgendaTarjetasEditarErrorViewModel : BaseReturnableWizardViewModel<AgendaTarjetasEditarErrorViewModelArgs>
    {
        private string _descripcion;
        private IMvxAsyncCommand _volverAgendaTarjetasCommand;
        private IMvxAsyncCommand _volverAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public AgendaTarjetasEditarErrorViewModel() : base()
        {

        }
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The localized "Descripcion" text is a format string. Placeholder {0} receives
                // the holder name and {1} receives the card number after it has passed through
                // DisplayCardNumberConverter.OfuscarTarjeta, so the raw number is not passed to
                // the text.
                Descripcion = string.Format(GetLocalizedText("Descripcion"), InputParameter.TitularTarjeta, DisplayCardNumberConverter.OfuscarTarjeta(InputParameter.NumeroTarjeta));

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
        public string Descripcion { get { return _descripcion; } set { SetProperty(ref _descripcion, value); } }

        public IMvxAsyncCommand VolverAgendaTarjetasCommand => _volverAgendaTarjetasCommand ?? (_volverAgendaTarjetasCommand = new MvxAsyncCommand(ExecuteVolverAgendaTarjetasCommand, CanExecuteVolverAgendaTarjetasCommand));
        private async Task ExecuteVolverAgendaTarjetasCommand()
        {
            try
            {
                // Navigates to the card list with a null parameter, so no card data is carried
                // over.
                await _navigationService.Navigate<AgendaTarjetasViewModel>(null);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
        }
        private bool CanExecuteVolverAgendaTarjetasCommand() => true;

        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(ExecuteVolverAInicioCommand, CanExecuteVolverAInicioCommand));
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Instead of navigating to a view model, it asks the presenter, through a
                // RootViewPresentationHint without animation, to return to the root view.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false), CancellationToken.None);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
        }
        private bool CanExecuteVolverAInicioCommand() => true;

        /// <summary>
        /// Back requests run VolverAInicioCommand, so leaving this screen does not return to the
        /// signing step.
        /// </summary>
        public async override Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
    }
}
