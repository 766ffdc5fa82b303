/*
 * Shows that a card removal failed, with a description naming the holder and a masked card number
 * taken from the args. It offers two exits: back to the card list, or to the root screen through a
 * RootViewPresentationHint. Back navigation takes the root exit. The signing screen navigates here
 * both when starting the removal returns an error and when finishing it does not succeed.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Holder name and raw card number; the number is masked before display.
    /// </summary>
    public class AgendaTarjetasEliminarErrorViewModelArgs : BaseViewModelArgs
    {
        public string TitularTarjeta { get; set; }
        public string NumeroTarjeta { get; set; }
    }

    public class AgendaTarjetasEliminarErrorViewModel : BaseReturnableWizardViewModel<AgendaTarjetasEliminarErrorViewModelArgs>
    {
        private string _descripcion;
        private IMvxAsyncCommand _volverAgendaTarjetasCommand;
        private IMvxAsyncCommand _volverAInicioCommand;
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;       

        public AgendaTarjetasEliminarErrorViewModel()
        {            
        }        

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // The holder fills the first format placeholder and the masked number the second.
                Descripcion = string.Format(GetLocalizedText("Descripcion"), InputParameter.TitularTarjeta, DisplayCardNumberConverter.OfuscarTarjeta(InputParameter.NumeroTarjeta));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Descripcion 
        {             
            get => _descripcion; 
            set => SetProperty(ref _descripcion, value);
        }

        public IMvxAsyncCommand VolverAgendaTarjetasCommand => _volverAgendaTarjetasCommand ?? (_volverAgendaTarjetasCommand = new MvxAsyncCommand(async () => await ExecuteVolverAgendaTarjetasCommand(), () => CanExecuteVolverAgendaTarjetasCommand()));

        private async Task ExecuteVolverAgendaTarjetasCommand()
        {
            try
            {
                await this._navigationService.Navigate<AgendaTarjetasViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverAgendaTarjetasCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand()));

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation leaves for the root screen, not the card list.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
    }
}
