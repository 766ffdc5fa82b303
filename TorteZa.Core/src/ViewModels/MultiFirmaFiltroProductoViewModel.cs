/*
 * Lets the user check any subset of product names and hands the checked names back when the screen
 * closes. Initialize builds one row per entry of InputParameter.Productos, pre-checking those
 * listed in ProductosSeleccionados, and keeps every row in _productosIniciales. Typing in
 * SearchText narrows the shown Productos to rows whose name contains the text, ignoring case; the
 * narrowed list reuses the same row objects, so a check made during a search survives it.
 * ContinuarCommand returns the checked names from the full list; CerrarCommand and back navigation
 * return null.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Productos lists every name to offer; ProductosSeleccionados may be null and marks rows to
    /// pre-check by exact name.
    /// </summary>
    public class MultiFirmaFiltroProductoViewModelArgs
    {
        public List<string> Productos { get; set; }
        public List<string> ProductosSeleccionados { get; set; }
    }

    public class MultiFirmaFiltroProductoViewModel : BaseWizardViewModel<MultiFirmaFiltroProductoViewModelArgs, List<string>>
    {
        #region Constantes
        public override bool UsarAspaParaCancelar { get => false; }
        #endregion

        #region Campos

        private string _SearchText;

        /// <summary>
        /// Rows currently shown: the full list, or the matches of an active search.
        /// </summary>
        private List<MultiFirmaFiltroListadoItemViewModel> _productos;

        /// <summary>
        /// Every row built by Initialize; it is the very list first assigned to Productos, not a
        /// copy.
        /// </summary>
        private List<MultiFirmaFiltroListadoItemViewModel> _productosIniciales = new List<MultiFirmaFiltroListadoItemViewModel>();
        private bool _noData;

        private IMvxAsyncCommand<MultiFirmaFiltroListadoItemViewModel> _seleccionarProductoCommand;

        private bool _SeleccionarTodosSeleccionado;
        private IMvxAsyncCommand _seleccionarTodosCommand;
        private IMvxAsyncCommand _continuarCommand;
        private IMvxAsyncCommand _cerrarCommand;

        #endregion

        #region Constructores

        public MultiFirmaFiltroProductoViewModel()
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

                // A null InputParameter or a null list throws here or in the foreach, and the
                // catch below handles it.
                var productos = InputParameter.Productos;
                var productosSel = InputParameter?.ProductosSeleccionados;

                Productos = new List<MultiFirmaFiltroListadoItemViewModel>();
                foreach (var producto in productos)
                {
                    // All rows get the single cached SeleccionarProductoCommand, which is run with
                    // the row itself.
                    var itemVm = new MultiFirmaFiltroListadoItemViewModel
                    {
                        Opcion = producto,
                        SeleccionarOpcionCommand = SeleccionarProductoCommand
                    };

                    if (productosSel != null && productosSel.Contains(producto))
                    {
                        itemVm.Seleccionado = true;
                    }
                    else
                    {
                        itemVm.Seleccionado = false;
                    }
                    Productos.Add(itemVm);
                }

                // Turns select-all on when no row is unchecked; an empty product list also
                // satisfies this, since 0 equals 0.
                if (Productos.Count == Productos.Where(_producto => _producto.Seleccionado).Count())
                {
                    SeleccionarTodosSeleccionado = true;
                }

                // Kept for last, so if anything above throws, the field keeps its initial empty
                // list.
                _productosIniciales = Productos;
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
                // Left unawaited; with no await outside its catch, FiltrarOpciones has already
                // swapped the list by the time the setter returns.
                FiltrarOpciones(value);
            }
        }

        private async Task FiltrarOpciones(string textToSearch)
        {
            try
            {
                if (!String.IsNullOrEmpty(textToSearch))
                {
                    // Lowercasing both sides makes "TARJ" match "Tarjeta"; a row with a null
                    // Opcion throws and is handled by the catch.
                    var productosFiltradas = _productosIniciales.Where(op => op.Opcion.ToLower().Contains(textToSearch.ToLower())).ToList();
                    if (productosFiltradas != null && productosFiltradas.Count > 0)
                    {
                        Productos = productosFiltradas;
                        NoData = false;
                    }
                    else
                    {
                        // No match leaves the earlier rows in Productos and only sets NoData.
                        NoData = true;
                    }
                }
                else
                {
                    // Empty or null search text brings back the full list, including checks made
                    // while filtered.
                    Productos = _productosIniciales;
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

        public List<MultiFirmaFiltroListadoItemViewModel> Productos
        {
            get => _productos;
            set => SetProperty(ref _productos, value);
        }

        public bool NoData
        {
            get => _noData;
            set => SetProperty(ref _noData, value);
        }

        /// <summary>
        /// Built on first read and then reused, so every row shares it; CanExecute is always true.
        /// </summary>
        public IMvxAsyncCommand<MultiFirmaFiltroListadoItemViewModel> SeleccionarProductoCommand
        {
            get
            {
                if (_seleccionarProductoCommand is null)
                {
                    _seleccionarProductoCommand = new MvxAsyncCommand<MultiFirmaFiltroListadoItemViewModel>(
                        async (MultiFirmaFiltroListadoItemViewModel _producto) => { await ExecuteSeleccionarProductoCommand(_producto); },
                        (MultiFirmaFiltroListadoItemViewModel _producto) => { return CanExecuteSeleccionarProductoCommand(_producto); });
                }

                return _seleccionarProductoCommand;
            }
        }

        /// <summary>
        /// Looks up the shown row with the same Opcion (the first on duplicates) and gives it the
        /// negation of the passed row's flag, which toggles the row when both are the same object.
        /// Select-all is then recalculated over the shown rows alone; an empty shown list makes All
        /// true and Any false, so it ends on.
        /// </summary>
        private async Task ExecuteSeleccionarProductoCommand(MultiFirmaFiltroListadoItemViewModel _producto)
        {
            // Selección/deselección del ítem
            var itemVm = Productos.FirstOrDefault(p => p.Opcion == _producto.Opcion);
            if (itemVm != null)
            {
                // If the passed row is not among the shown rows, for example because a search
                // hides it, nothing is toggled.
                itemVm.Seleccionado = !_producto.Seleccionado;
            }

            // Si todos los documentos están seleccionados, activa el checkbox de 'Selec. todos'
            if (Productos.All(op => op.Seleccionado))
            {
                SeleccionarTodosSeleccionado = true;
            }

            // Si recién seleccionado algún ítem hay algún documento sin seleccionar, 'Selec. todos' vuelve a su estado inicial
            if (Productos.Any(op => !op.Seleccionado))
            {
                SeleccionarTodosSeleccionado = false;
            }
        }

        private bool CanExecuteSeleccionarProductoCommand(MultiFirmaFiltroListadoItemViewModel _producto)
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
        /// Inverts select-all and copies the new state onto each shown row; rows filtered out by a
        /// search keep their own state.
        /// </summary>
        private async Task ExecuteSeleccionarTodosCommand()
        {
            SeleccionarTodosSeleccionado = !SeleccionarTodosSeleccionado;

            foreach (var op in Productos)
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
        /// Names are returned in the order they arrived in InputParameter.Productos.
        /// </summary>
        private async Task ExecuteContinuarMensajesCommand()
        {
            try
            {

                // The result is taken from the full list, so checked products hidden by an active
                // search are returned too.
                var resultado = _productosIniciales.Where(p => p.Seleccionado).Select(p => p.Opcion).ToList();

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
        /// Returns null rather than a list, discarding the checks made here.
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
        /// The back gesture goes through CerrarCommand and so also closes with null.
        /// </summary>
        public override async System.Threading.Tasks.Task OnBackNavigation()
        {
            await this.CerrarCommand.ExecuteAsync();
        }
        #endregion
    }
}
