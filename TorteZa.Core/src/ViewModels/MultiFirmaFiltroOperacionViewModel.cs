/*
 * Lets the user check any subset of operation names and returns the checked names to the screen
 * that opened it. Initialize turns InputParameter.Operaciones into row items, checks those found
 * in OperacionesSeleccionadas, and keeps the full row list in _operacionesIniciales. SearchText
 * replaces the shown Operaciones with a case-insensitive substring subset of that full list;
 * because the subset holds the same row objects, checks made while filtering persist.
 * ContinuarCommand closes with the checked names taken from the full list, while CerrarCommand and
 * back navigation close with null.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// OperacionesSeleccionadas only pre-checks rows whose name matches exactly; Initialize
    /// tolerates it being null.
    /// </summary>
    public class MultiFirmaFiltroOperacionViewModelArgs
    {
        public List<string> Operaciones { get; set; }
        public List<string> OperacionesSeleccionadas { get; set; }
    }

    public class MultiFirmaFiltroOperacionViewModel : BaseWizardViewModel<MultiFirmaFiltroOperacionViewModelArgs, List<string>>
    {
        #region Constantes

        public override bool UsarAspaParaCancelar { get => false; }
        #endregion

        #region Campos

        private string _SearchText;

        /// <summary>
        /// Backs the shown rows: either the full list or, while a search matches, a filtered
        /// subset.
        /// </summary>
        private List<MultiFirmaFiltroListadoItemViewModel> _operaciones;

        /// <summary>
        /// Full row list; after Initialize it is the same instance first assigned to Operaciones,
        /// not a copy.
        /// </summary>
        private List<MultiFirmaFiltroListadoItemViewModel> _operacionesIniciales = new List<MultiFirmaFiltroListadoItemViewModel>();
        private bool _noData;

        private IMvxAsyncCommand<MultiFirmaFiltroListadoItemViewModel> _seleccionarOperacionCommand;

        private bool _SeleccionarTodosSeleccionado;
        private IMvxAsyncCommand _seleccionarTodosCommand;
        private IMvxAsyncCommand _continuarCommand;
        private IMvxAsyncCommand _cerrarCommand;

        #endregion

        #region Constructores

        public MultiFirmaFiltroOperacionViewModel()
           : base()
        {
        }

        #endregion
        #region Métodos

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                // An exception from a null InputParameter or a null list is handled by the catch
                // below.
                var operaciones = InputParameter.Operaciones;
                var operacionesSel = InputParameter?.OperacionesSeleccionadas;

                Operaciones = new List<MultiFirmaFiltroListadoItemViewModel>();
                foreach (var operacion in operaciones)
                {
                    // Every row shares the one cached command, which receives the tapped row as
                    // its parameter.
                    var itemVm = new MultiFirmaFiltroListadoItemViewModel
                    {
                        Opcion = operacion,
                        SeleccionarOpcionCommand = SeleccionarOperacionCommand
                    };

                    if (operacionesSel != null && operacionesSel.Contains(operacion))
                    {
                        itemVm.Seleccionado = true;
                    }
                    else
                    {
                        itemVm.Seleccionado = false;
                    }
                    Operaciones.Add(itemVm);
                }

                // Select-all starts on when every row is checked; with no operations at all, 0
                // equals 0, so it also starts on.
                if (Operaciones.Count == Operaciones.Where(_operacion => _operacion.Seleccionado).Count())
                {
                    SeleccionarTodosSeleccionado = true;
                }

                // Assigned last, so a failure above leaves the empty list from the field
                // initializer in place.
                _operacionesIniciales = Operaciones;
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


        public string SearchText
        {
            get => _SearchText;
            set
            {
                SetProperty(ref _SearchText, value);
                // Not awaited. FiltrarOpciones awaits only in its catch, so on success the list is
                // already replaced when the setter returns.
                FiltrarOpciones(value);
            }
        }

        private async Task FiltrarOpciones(string textToSearch)
        {
            try
            {
                if (!String.IsNullOrEmpty(textToSearch))
                {
                    // Both sides are lowercased, so "TRANS" matches "Transferencia"; a null Opcion
                    // would throw and reach the catch.
                    var operacionesFiltradas = _operacionesIniciales.Where(op => op.Opcion.ToLower().Contains(textToSearch.ToLower())).ToList();
                    if (operacionesFiltradas != null && operacionesFiltradas.Count > 0)
                    {
                        Operaciones = operacionesFiltradas;
                        NoData = false;
                    }
                    else
                    {
                        // With no match, the previously shown rows stay in Operaciones; only
                        // NoData changes.
                        NoData = true;
                    }
                }
                else
                {
                    // A cleared search restores the full list, which still carries every check
                    // made while filtering.
                    Operaciones = _operacionesIniciales;
                    NoData = false;
                }
            }
            catch (Exception e)
            {
                String error = e.Message;

                await HandleTalvotixError(e);
            }
        }

        #endregion

        #region Propiedades

        public List<MultiFirmaFiltroListadoItemViewModel> Operaciones
        {
            get => _operaciones;
            set => SetProperty(ref _operaciones, value);
        }

        public bool NoData
        {
            get => _noData;
            set => SetProperty(ref _noData, value);
        }

        /// <summary>
        /// Created on first read and cached, so all rows built in Initialize hold the same
        /// instance; CanExecute always returns true.
        /// </summary>
        public IMvxAsyncCommand<MultiFirmaFiltroListadoItemViewModel> SeleccionarOperacionCommand
        {
            get
            {
                if (_seleccionarOperacionCommand is null)
                {
                    _seleccionarOperacionCommand = new MvxAsyncCommand<MultiFirmaFiltroListadoItemViewModel>(
                        async (MultiFirmaFiltroListadoItemViewModel _Operacion) => { await ExecuteSeleccionarOperacionCommand(_Operacion); },
                        (MultiFirmaFiltroListadoItemViewModel _Operacion) => { return CanExecuteSeleccionarOperacionCommand(_Operacion); });
                }

                return _seleccionarOperacionCommand;
            }
        }

        /// <summary>
        /// Finds the row by Opcion in the shown list (the first one if names repeat) and sets it to
        /// the opposite of the passed row's state; the passed row is normally that same object, so
        /// this toggles it. Select-all is then recomputed over the shown rows only; for an empty
        /// shown list, All is true and Any is false, so it ends up on.
        /// </summary>
        private async Task ExecuteSeleccionarOperacionCommand(MultiFirmaFiltroListadoItemViewModel _Operacion)
        {
            // Selección/deselección del ítem
            var itemVm = Operaciones.FirstOrDefault(p => p.Opcion == _Operacion.Opcion);
            if (itemVm != null)
            {
                // A row not in the shown list, such as one hidden by a search, is left unchanged.
                itemVm.Seleccionado = !_Operacion.Seleccionado;
            }

            // Si todos los documentos están seleccionados, activa el checkbox de 'Selec. todos'
            if (Operaciones.All(op => op.Seleccionado))
            {
                SeleccionarTodosSeleccionado = true;
            }

            // Si recién seleccionado algún ítem hay algún documento sin seleccionar, 'Selec. todos' vuelve a su estado inicial
            if (Operaciones.Any(op => !op.Seleccionado))
            {
                SeleccionarTodosSeleccionado = false;
            }
        }

        private bool CanExecuteSeleccionarOperacionCommand(MultiFirmaFiltroListadoItemViewModel _Operacion)
        {
            return true;
        }

        public bool SeleccionarTodosSeleccionado
        {
            get => _SeleccionarTodosSeleccionado;
            set => SetProperty(ref _SeleccionarTodosSeleccionado, value);
        }

        public IMvxAsyncCommand SeleccionarTodosCommand
        {
            get
            {
                if (_seleccionarTodosCommand is null)
                {
                    _seleccionarTodosCommand = new MvxAsyncCommand(
                        async () => { await ExecuteSeleccionarTodosCommand(); },
                        () => { return CanExecuteSeleccionarTodosCommand(); });
                }

                return _seleccionarTodosCommand;
            }
        }

        /// <summary>
        /// Flips select-all, then writes that state to every shown row; rows hidden by an active
        /// search keep their own state.
        /// </summary>
        private async Task ExecuteSeleccionarTodosCommand()
        {
            SeleccionarTodosSeleccionado = !SeleccionarTodosSeleccionado;

            foreach (var op in Operaciones)
            {
                if (SeleccionarTodosSeleccionado)
                {
                    op.Seleccionado = true;
                }
                else
                {
                    op.Seleccionado = false;
                }
            }
        }
        private bool CanExecuteSeleccionarTodosCommand()
        {
            return true;
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                if (_continuarCommand is null)
                {
                    _continuarCommand = new MvxAsyncCommand(
                        async () => { await ExecuteContinuarMensajesCommand(); },
                        () => { return CanExecuteContinuarMensajesCommand(); });
                }

                return _continuarCommand;
            }
        }

        /// <summary>
        /// The names come out in the order of InputParameter.Operaciones.
        /// </summary>
        private async Task ExecuteContinuarMensajesCommand()
        {
            try
            {

                // The full list is used, so items checked but hidden by an active search
                // are still part of the result.
                var resultado = _operacionesIniciales.Where(p => p.Seleccionado).Select(p => p.Opcion).ToList();

                //Navego hacia la anterior vista
                await _navigationService.Close(this, resultado);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteContinuarMensajesCommand()
        {
            return true;
        }

        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                _cerrarCommand ??= new MvxAsyncCommand(
                        async () => { await ExecuteCerrarCommand(); }
                        );

                return _cerrarCommand;
            }
        }
        /// <summary>
        /// Closes with null instead of a list, so every check made on this screen is dropped.
        /// </summary>
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                //Navego hacia la anterior vista
                await _navigationService.Close(this, null);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Back navigation runs CerrarCommand, so leaving this way also returns null.
        /// </summary>
        public override async System.Threading.Tasks.Task OnBackNavigation()
        {
            await this.CerrarCommand.ExecuteAsync();
        }
        #endregion
    }
}
