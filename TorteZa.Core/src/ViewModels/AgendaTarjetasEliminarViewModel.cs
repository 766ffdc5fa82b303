/*
 * Presents one saved agenda card for deletion and hands it on to the signing step. Initialize
 * copies the holder name, alias and number from InputParameter.AgendaTarjeta into bindable
 * properties, and puts localized "SinAlias" text in place of a missing alias.
 * EliminarTarjetaCommand passes that same card item to AgendaTarjetasEliminarFirmaViewModel.
 * CancelarCommand and the back gesture both close this screen without a result.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;

namespace TorteZa.Core.ViewModels
{
    public class AgendaTarjetasEliminarViewModel : BaseReturnableWizardViewModel<AgendaTarjetasEliminarViewModelArgs>
    {
        private string _titular;
        private string _alias;
        private string _numTarjeta;

        private IMvxAsyncCommand _eliminarTarjetaCommand;
        private IMvxAsyncCommand _cancelarCommand;

        /// <summary>
        /// Returns false here, unlike the two confirmation screens later in this document, which
        /// return true for this base-class flag.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        { get { return false; } }
        public override bool UsarAspaParaCancelar { get { return true; } }

        public AgendaTarjetasEliminarViewModel() { }

        public override async Task Initialize()
        {
            // Awaited outside the try block, so a failure in the base initialization propagates
            // instead of reaching HandleTalvotixError.
            await base.Initialize();
            try
            {
                // The finally block clears IsBusy whether the copy succeeds or throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                Titular = InputParameter?.AgendaTarjeta.Nombre;
                // A null or empty alias shows the localized "SinAlias" text instead; a stored
                // alias such as "Casa" is kept as is.
                Alias = !string.IsNullOrEmpty(InputParameter?.AgendaTarjeta.Alias) ? InputParameter?.AgendaTarjeta.Alias : GetLocalizedText("SinAlias");
                NumTarjeta = InputParameter?.AgendaTarjeta.NumeroTarjeta;
            }
            catch (Exception e)
            {
                // Initialization errors pass true as the second argument, while every command
                // handler in these files passes false.
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }
        public string Alias
        {
            get => _alias;
            set => SetProperty(ref _alias, value);
        }
        public string NumTarjeta
        {
            get => _numTarjeta;
            set => SetProperty(ref _numTarjeta, value);
        }

        public IMvxAsyncCommand EliminarTarjetaCommand
        {
            get
            {
                // Built once on first read and cached, so the view binds to a single command
                // instance.
                _eliminarTarjetaCommand = _eliminarTarjetaCommand ?? new MvxAsyncCommand(async () => await ExecuteEliminarTarjetaCommand(), CanExecuteEliminarTarjetaCommand);
                return _eliminarTarjetaCommand;
            }
        }

        private async Task ExecuteEliminarTarjetaCommand()
        {
            try
            {
                var viewModelArgs = new AgendaTarjetasEliminarFirmaViewModelArgs
                {
                    AgendaTarjeta = InputParameter.AgendaTarjeta
                };

                // Nothing is deleted here; the card is only passed on to the next view model.
                await _navigationService.Navigate<AgendaTarjetasEliminarFirmaViewModel, AgendaTarjetasEliminarFirmaViewModelArgs>(viewModelArgs);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }           
        }

        private bool CanExecuteEliminarTarjetaCommand()
        {
            return true;
        }

        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                _cancelarCommand = _cancelarCommand ?? new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), CanExecuteCancelarCommand);
                return _cancelarCommand;
            }
        }

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }

        /// <summary>
        /// Routes back navigation through CancelarCommand so both ways out share one close path.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await CancelarCommand.ExecuteAsync(null);
        }
    }
}
