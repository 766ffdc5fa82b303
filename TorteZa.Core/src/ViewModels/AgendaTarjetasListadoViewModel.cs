/*
 * Lets the user pick one prepaid card from their agenda and returns it to the screen that opened
 * this one. Initialize loads the entries through IAgendaTarjetasManager and maps each one to an
 * AgendaTarjetasItemViewModel. The full list stays in _allAgendaTarjetas, while AgendaTarjetas
 * holds what is shown, narrowed by SearchText. Selecting a card enables SiguienteCommand, which
 * closes with that card as the result; VolverCommand closes with null instead.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    public class AgendaTarjetasListadoViewModelArgs : BaseViewModelArgs
    {
        public AgendaTarjetasListadoViewModelArgs() { }
    }

    public class AgendaTarjetasListadoViewModel : BaseReturnableWizardViewModel<AgendaTarjetasListadoViewModelArgs, AgendaTarjetasItemViewModel>
    {
        private readonly IAgendaTarjetasManager _agendasTarjetasManager;

        /// <summary>
        /// Unfiltered list from the last load; every search starts from it, so narrowing and then
        /// widening the text brings entries back.
        /// </summary>
        private IList<AgendaTarjetasItemViewModel> _allAgendaTarjetas;
        /// <summary>
        /// List currently bound to the view: either the same instance as _allAgendaTarjetas or a
        /// filtered copy.
        /// </summary>
        private IList<AgendaTarjetasItemViewModel> _agendaTarjetas;

        IMvxAsyncCommand<AgendaTarjetasItemViewModel> seleccionarTarjetaCommand;
        private IMvxAsyncCommand _siguienteCommand;
        private IMvxAsyncCommand _volverCommand;

        private AgendaTarjetasItemViewModel _tarjetaSeleccionada;
        private bool _noData ;

        private string _searchText;


        protected override bool IsNonReturnableCheckpoint
        { get { return false; } }

        public override bool UsarAspaParaCancelar { get { return true; } }

        public AgendaTarjetasListadoViewModel(IAgendaTarjetasManager agendasTarjetasManager)
        {
            _agendasTarjetasManager = agendasTarjetasManager;
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                await LoadTarjetas();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadTarjetas()
        {
            GetAgendaTarjetasPrepagoResponse tarjetasAgenda = await _agendasTarjetasManager.GetAgendaTarjetasPrepago();

            List<AgendaTarjetasItemViewModel> listaTarjetaPrepago = new List<AgendaTarjetasItemViewModel>();

            // A null response or a null or empty Registros collection leaves the list empty
            // instead of failing.
            if (tarjetasAgenda != null && tarjetasAgenda.Registros != null && tarjetasAgenda.Registros.Any())
            {
                foreach (var mov in tarjetasAgenda.Registros)
                {
                    // Alias falls back to localized "SinAlias" text here, so every item has a
                    // non-null Alias that the search filter can lower-case.
                    var tarjeta = new AgendaTarjetasItemViewModel
                    {
                        Id= mov.Id,
                        Nombre = mov.Nombre,
                        Alias = !string.IsNullOrEmpty(mov.Alias) ? mov.Alias : GetLocalizedText("SinAlias"),
                        NumeroTarjeta= mov.NumeroTarjeta
                    };

                    listaTarjetaPrepago.Add(tarjeta);
                }
            }

            // Both fields receive the same list instance, so no filter is in effect after a load.
            _allAgendaTarjetas = AgendaTarjetas = listaTarjetaPrepago;
            NoDataStr = (AgendaTarjetas == null || !AgendaTarjetas.Any()) ? GetLocalizedText("NoData") : string.Empty;
            // NoData is true when NoDataStr is empty, which happens when the list has items. Three
            // loaded cards give an empty NoDataStr and NoData true; zero cards give the localized
            // "NoData" text and NoData false.
            NoData = string.IsNullOrEmpty(NoDataStr);
        }

        public IList<AgendaTarjetasItemViewModel> AgendaTarjetas
        {
            get { return _agendaTarjetas; }
            set
            {
                SetProperty(ref _agendaTarjetas, value);
            }
        }
        public IMvxAsyncCommand<AgendaTarjetasItemViewModel> SeleccionarTarjetaCommand
        {
            get
            {
                // The can-execute check rejects a null parameter, so a binding that sends null
                // never reaches the handler.
                seleccionarTarjetaCommand = seleccionarTarjetaCommand ?? new MvxAsyncCommand<AgendaTarjetasItemViewModel>(async (tarjeta) => await ExecuteSeleccionarTarjetaCommand(tarjeta), (tarjeta) => CanExecuteSeleccionarTarjetaCommand(tarjeta));
                return seleccionarTarjetaCommand;
            }
        }

        private async Task ExecuteSeleccionarTarjetaCommand(AgendaTarjetasItemViewModel tarjeta)
        {
            try
            {
                // Tapping the card that is already selected does nothing, so the selection never
                // toggles off.
                if (TarjetaSeleccionada != tarjeta)
                {
                    // Flags are set by card number, so items that share a number all appear
                    // selected. Only items in the visible, possibly filtered, list are updated.
                    foreach (var item in AgendaTarjetas)
                    {
                        item.Seleccionada = (item.NumeroTarjeta == tarjeta.NumeroTarjeta);
                    }

                    // Set directly as well, so the tapped item is flagged even when it is not in
                    // AgendaTarjetas at that moment.
                    tarjeta.Seleccionada = true;
                    // The setter raises SiguienteCommand.CanExecuteChanged, which enables the
                    // continue button.
                    TarjetaSeleccionada = tarjeta;
                } 
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteSeleccionarTarjetaCommand(AgendaTarjetasItemViewModel tarjeta)
        {
            return tarjeta != null;
        }

        public IMvxAsyncCommand SiguienteCommand
        {
            get
            {
                _siguienteCommand = _siguienteCommand ?? new MvxAsyncCommand(async () => await ExecuteSiguienteCommand(), CanExecuteSiguienteCommand);
                return _siguienteCommand;
            }
        }

        private async Task ExecuteSiguienteCommand()
        {
            try
            {
                // The selected item becomes the result returned to whichever view model navigated
                // here.
                await _navigationService.Close(this, TarjetaSeleccionada);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        /// <summary>
        /// Stays disabled until a card is selected; the TarjetaSeleccionada setter re-evaluates it.
        /// </summary>
        private bool CanExecuteSiguienteCommand()
        {
            return TarjetaSeleccionada != null;
        }

        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                _volverCommand = _volverCommand ?? new MvxAsyncCommand(async () => await ExecuteVolverCommand(), CanExecuteVolverCommand);
                return _volverCommand;
            }
        }

        private async Task ExecuteVolverCommand()
        {
            try
            {
                // Closes with a null result, so the caller can tell that no card was chosen.
                await _navigationService.Close<AgendaTarjetasItemViewModel>(this, null);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteVolverCommand()
        {
            return true;
        }

        public AgendaTarjetasItemViewModel TarjetaSeleccionada
        {
            get { return _tarjetaSeleccionada; }
            set
            {
                SetProperty(ref _tarjetaSeleccionada, value);
                // Without this call the view would keep SiguienteCommand disabled after the first
                // selection.
                SiguienteCommand.RaiseCanExecuteChanged();
            }
        }
        public bool NoData
        {
            get { return _noData; }
            set
            {
                SetProperty(ref _noData, value);
            }
        }

        public string SearchText
        {
            get => _searchText;
            set
            {
                SetProperty(ref _searchText, value);
                // Not awaited; the filter runs fire-and-forget on every keystroke, and its errors
                // go through HandleTalvotixError.
                ActualizarAgendaTarjetas(value);
            }
        }

        private async Task ActualizarAgendaTarjetas(string textToSearch)
        {
            try
            {
                if (string.IsNullOrEmpty(textToSearch))
                {
                    // Null or empty text restores the full loaded list instance without copying
                    // it.
                    AgendaTarjetas = _allAgendaTarjetas;
                }
                else
                {
                    // The text is lower-cased once and compared as a substring of each lower-cased
                    // name, alias and number, so searching "CAS" keeps a card whose alias is
                    // "Casa".
                    string search = textToSearch.ToLower();

                    List<AgendaTarjetasItemViewModel> tarjetasFiltradas = _allAgendaTarjetas.Where(tarjeta =>
                         tarjeta.Nombre.ToLower().Contains(search) ||
                         tarjeta.Alias.ToLower().Contains(search) ||
                         tarjeta.NumeroTarjeta.ToLower().Contains(search)
                        ).ToList();

                    // Replacing the list does not clear TarjetaSeleccionada, so a selected card
                    // stays the result even when the filter hides it.
                    AgendaTarjetas = tarjetasFiltradas;
                }

                // Recomputed after every filter, so a search with no matches shows the localized
                // "NoData" text and sets NoData to false.
                NoDataStr = (AgendaTarjetas == null || !AgendaTarjetas.Any()) ? GetLocalizedText("NoData") : string.Empty;
                NoData = string.IsNullOrEmpty(NoDataStr);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
    }
}
