/*
 * Lets the user pick a category or subcategory for one transaction of a bank movement, or for a
 * new split of it, and saves the choice through the PFM manager. Initialize reads the arguments,
 * builds the category tree from the user's PFM data, marks subcategories detected for the main
 * transaction as recommended, and preselects the transaction's current subcategory. Selection,
 * search and confirm run through MvvmCross commands that share CategoriaSeleccionada and the item
 * instances kept in _listadoCategorias. Confirm either splits the movement or recategorizes the
 * chosen transaction, logs an audit event, and goes back to the matching detail screen with
 * updated arguments.
 */
using System.Collections.ObjectModel;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.JaltatixManagers;
using MvvmCross.Commands;
using MvvmCross.Presenters.Hints;
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels.PFM;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Screen state is built once in Initialize; the commands below then change it in place, so the
    /// same item objects are reused by the full, recommended and filtered lists.
    /// </summary>
    public class PfmCategorizarMovimientoViewModel : BaseViewModel<PfmCategorizarMovimientoViewModelArgs>
    {
        private readonly IPFMManager _pfmManager;
        private readonly IEventoManager _eventoManager;

        /// <summary>
        /// Top-level categories in the order they were read from the user's PFM data; the search
        /// views and the restore logic work from this list rather than from the sorted Categorias.
        /// </summary>
        private List<PfmCategoriaItemViewModel> _listadoCategorias;
        /// <summary>
        /// Holds the very same subcategory instances found under the items of _listadoCategorias,
        /// so selecting one here also marks it inside its parent's tree.
        /// </summary>
        private List<PfmCategoriaItemViewModel> _listadoCategoriasRecomendadas;

        /// <summary>
        /// Length of the previous search text, used by BuscarExecute to tell deleting from typing.
        /// </summary>
        private int _lastTextoBusquedaLength = 0;

        /// <summary>
        /// Snapshot, per parent item, of its full child list and selection flag taken before
        /// FiltrarListado narrows it; empty whenever no parent is narrowed.
        /// </summary>
        private readonly Dictionary<PfmCategoriaItemViewModel, (List<PfmCategoriaItemViewModel> Subcategorias, bool EstaSeleccionado)> _estadoOriginalCategorias =
            new Dictionary<PfmCategoriaItemViewModel, (List<PfmCategoriaItemViewModel> Subcategorias, bool EstaSeleccionado)>();

        private PfmCategorizarMovimientoViewModelArgs _inputArgs;
        /// <summary>
        /// Transaction being recategorized or used as the template for a new split; FirstOrDefault
        /// leaves it null when no transaction matches TransaccionId.
        /// </summary>
        private PFMTransaccion _transaccion;

        private Movimiento _movimiento;
        private AmountViewModel _cantidad;
        private PfmParcialDetalleInfoTransaccionViewModel _DetalleInfoTransaccion;
        private ObservableCollection<PfmCategoriaItemViewModel> _categorias;
        private ObservableCollection<PfmCategoriaItemViewModel> _categoriasRecomendadas;
        private ObservableCollection<PfmCategoriaItemViewModel> _categoriasFiltradas;
        private PfmCategoriaItemViewModel _categoriaSeleccionada;

        private string _buscadorTexto;

        private bool _modoBuscador;

        private IMvxCommand _seleccionarCommand;
        private IMvxCommand _activarBusquedaCommand;
        private IMvxCommand _buscarCommand;
        private IMvxCommand _confirmarCommand;

        public PfmCategorizarMovimientoViewModel(IPFMManager pfmManager, IEventoManager eventoManager)
        {
            _pfmManager = pfmManager;
            _eventoManager = eventoManager;
        }

        public override void Prepare(PfmCategorizarMovimientoViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        /// <summary>
        /// Order matters here: Movimiento must be set before CargarCategorias, because
        /// EsCategoriaRecomendada reads Movimiento.PFMTransaccionPrincipal, and both lists must
        /// exist before PreseleccionarCategoria. Any exception is routed to the shared error
        /// handler and IsBusy is always cleared in finally.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                _inputArgs = InputParameter;

                _transaccion = _inputArgs.Movimiento.PFMTransacciones.FirstOrDefault(t => t.Id == _inputArgs.TransaccionId);

                if (_inputArgs.CategorizarNuevaTransaccion)
                    Title = GetLocalizedText("TitleDividir");
                else
                    Title = GetLocalizedText("Title");

                Movimiento = _inputArgs.Movimiento;

                await CargarDatosDeMovimiento();

                await CargarCategorias();

                await PreseleccionarCategoria();

                TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                        .WithSubsections("cuentas", "cambiar categoria", "", "", "", "")
                        .WithProductName(Movimiento?.AliasProducto)
                        .WithProductType("cuentas")
                        .WithProductCode("")
                        .WithProcessOrigin("")
                    .Build());
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://info.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }

        }

        /// <summary>
        /// Builds the transaction summary and the formatted amount from the movement; does nothing
        /// when Movimiento is null.
        /// </summary>
        private async Task CargarDatosDeMovimiento()
        {
            if (Movimiento == null)
                return;

            DetalleInfoTransaccion = PfmParcialDetalleInfoTransaccionViewModel.Create(_inputArgs.Movimiento, _transaccion, null, null);

            Cantidad = new AmountViewModel(Movimiento.Importe, Movimiento.Moneda);
        }

        /// <summary>
        /// Only parents (IdCategoriaPadre == null) become list items; their children come from each
        /// item's own Subcategorias. Returns false after reporting the error if anything throws,
        /// leaving the lists partly filled.
        /// </summary>
        private async Task<bool> CargarCategorias()
        {
            try
            {
            	_listadoCategorias = new List<PfmCategoriaItemViewModel>();
            	_listadoCategoriasRecomendadas = new List<PfmCategoriaItemViewModel>();
                var categorias = App.Usuario.PfmInfo.Categorias.Where(x => x.IdCategoriaPadre == null).ToList();
            	foreach (var pfmCategoria in categorias)
                {
                    var categoria = new PfmCategoriaItemViewModel(pfmCategoria);
                    _listadoCategorias.Add(categoria);
                    // Each parent forwards a child pick from its own view to SeleccionarCommand,
                    // so picks made inside the tree share the single-selection logic.
                    categoria.SubcategoriaSeleccionadaChanged += (sender, subcategoria) => 
                    { 
                        SeleccionarCommand.Execute(subcategoria);
                    };

                    foreach (var subcategoria in categoria.Subcategorias)
                    {
                        if (EsCategoriaRecomendada(subcategoria.GetCategoria()))
                            _listadoCategoriasRecomendadas.Add(subcategoria);
                    }
                }

                return true;
            }
            catch(Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://info.example/forms/informacion");

                return false;
            }
        }

        /// <summary>
        /// Publishes both lists sorted by Orden and, when editing an existing transaction, marks
        /// its current category path and selects the subcategory. Nothing is preselected for a new
        /// split.
        /// </summary>
        private async Task PreseleccionarCategoria()
        {
            if (_listadoCategorias == null || _listadoCategoriasRecomendadas == null)
                return;

            Categorias = new ObservableCollection<PfmCategoriaItemViewModel>(_listadoCategorias.OrderBy(x => x.Orden));
            CategoriasRecomendadas = new ObservableCollection<PfmCategoriaItemViewModel>(_listadoCategoriasRecomendadas.OrderBy(x => x.Orden));

            if (!_inputArgs.CategorizarNuevaTransaccion)
            {
                // An unconfirmed category is looked for among the recommended items only, so a
                // subcategory that was not detected for the main transaction is not preselected.
                if (Movimiento.PFMTransaccionPrincipal.CategoriaNoConfirmada)
                {
                    // Works because the recommended list holds the same instances as the tree; the
                    // parent is then found by CategoriaPadre.Id.
                    var subcategoria = CategoriasRecomendadas.FirstOrDefault(x => x.Id == _transaccion.SubCategoria.Id);
                    if (subcategoria != null)
                    {
                        subcategoria.EstaSeleccionado = true;

                        var categoria = Categorias.FirstOrDefault(x => x.Id == subcategoria.CategoriaPadre.Id);
                        if (categoria != null)
                        {
                            categoria.EstaSeleccionado = true;
                            SeleccionarCommand.Execute(subcategoria);
                        }
                    }
                }
                else
                {
                    var categoria = Categorias.FirstOrDefault(x => x.Id == _transaccion.Categoria.Id);
                    if (categoria != null)
                    {
                        categoria.EstaSeleccionado = true;
                        var subcategoria = categoria.Subcategorias.FirstOrDefault(x => x.Id == _transaccion.SubCategoria.Id);
                        if (subcategoria != null)
                        {
                            subcategoria.EstaSeleccionado = true;
                            SeleccionarCommand.Execute(subcategoria);
                        }
                    }
                        
                }
            }
        }
       
        /// <summary>
        /// True when any detected category of the main transaction has the same subcategory Id;
        /// false when CategoriasDetectadas is null, since the null-conditional yields null.
        /// </summary>
        private bool EsCategoriaRecomendada(PFMCategoria subcategoria)
        {
            return Movimiento.PFMTransaccionPrincipal.CategoriasDetectadas?.FirstOrDefault(x => x.SubCategoria?.Id == subcategoria?.Id) != null;
        }

        #region Propiedades Binding

        public Movimiento Movimiento
        {
            get => _movimiento;
            set => this.SetProperty(ref _movimiento, value);
        }

        public AmountViewModel Cantidad
        {
            get => _cantidad;
            set => this.SetProperty(ref _cantidad, value);
        }

        public PfmParcialDetalleInfoTransaccionViewModel DetalleInfoTransaccion
        {
            get => _DetalleInfoTransaccion;
            private set => this.SetProperty(ref _DetalleInfoTransaccion, value);
        }

        public ObservableCollection<PfmCategoriaItemViewModel> Categorias
        {
            get => _categorias;
            set => this.SetProperty(ref _categorias, value);
        }

        public ObservableCollection<PfmCategoriaItemViewModel> CategoriasRecomendadas
        {
            get => _categoriasRecomendadas;
            set => this.SetProperty(ref _categoriasRecomendadas, value);
        }

        public ObservableCollection<PfmCategoriaItemViewModel> CategoriasFiltradas
        {
            get => _categoriasFiltradas;
            set => this.SetProperty(ref _categoriasFiltradas, value);
        }

        public PfmCategoriaItemViewModel CategoriaSeleccionada 
        {
            get => _categoriaSeleccionada;
            set => SetProperty(ref _categoriaSeleccionada, value);
        }

        public string BuscadorTexto
        {
            get => _buscadorTexto;
            set => SetProperty(ref _buscadorTexto, value);
        }

        public bool ModoBuscador
        {
            get => _modoBuscador;
            set => SetProperty(ref _modoBuscador, value);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Created lazily once and reused, so handlers hooked to it stay attached to the same
        /// instance.
        /// </summary>
        public IMvxCommand SeleccionarCommand =>
            _seleccionarCommand ?? (_seleccionarCommand = new MvxCommand<PfmCategoriaItemViewModel>(SeleccionarExecuteAsync));

        /// <summary>
        /// Keeps exactly one selected item: the previous one is cleared unless it is the same
        /// object, then the new one is flagged and Confirm is asked to re-check its CanExecute. A
        /// null argument is ignored.
        /// </summary>
        private async void SeleccionarExecuteAsync(PfmCategoriaItemViewModel arg)
        {
            try
            {

                if (arg == null)
                {
                    return;
                }

                if (CategoriaSeleccionada != null && CategoriaSeleccionada != arg)
                    CategoriaSeleccionada.EstaSeleccionado = false;

                CategoriaSeleccionada = arg;
                CategoriaSeleccionada.EstaSeleccionado = true;

                ConfirmarCommand.RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://info.example/forms/informacion");
            }
        }

        public IMvxCommand ActivarBusquedaCommand =>
            _activarBusquedaCommand ?? (_activarBusquedaCommand = new MvxCommand(ActivarBusquedaExecute));

        /// <summary>
        /// Puts narrowed parents back before toggling. Entering search shows every parent in load
        /// order; leaving clears the search text, which does not reload CategoriasFiltradas here.
        /// </summary>
        private async void ActivarBusquedaExecute()
        {
            try
            {
                RestaurarSubcategorias();
                ModoBuscador = !ModoBuscador;
                if (ModoBuscador)
                    CategoriasFiltradas = new ObservableCollection<PfmCategoriaItemViewModel>(_listadoCategorias);
                else
                    BuscadorTexto = string.Empty;
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://info.example/forms/informacion");
            }
        }

        public IMvxCommand BuscarCommand =>
            _buscarCommand ?? (_buscarCommand = new MvxCommand<string>(BuscarExecute));

        /// <summary>
        /// Filtering starts at three characters. Example: typing "caf" filters; deleting to "ca" (2
        /// &lt; 3 and the last length 3 &gt; 2) reloads the full list and leaves search mode;
        /// typing forward from "c" to "ca" changes nothing. A null argument is ignored and leaves
        /// the stored length as it was.
        /// </summary>
        private async void BuscarExecute(string arg)
        {
            try
            {
                if (arg == null)
                    return;

                // The first call, before any list is shown, loads the full sorted list so the
                // filtered view is never null.
                if (CategoriasFiltradas == null)
                {
                    ModoBuscador = false;
                    CargarListadoCompleto();
                }

                if (arg.Length < 3 && _lastTextoBusquedaLength > arg.Length)
                {
                    ModoBuscador = false;
                    CargarListadoCompleto();
                }

                if (arg.Length >= 3)
                {
                    ModoBuscador = true;

                    FiltrarListado(arg);
                }

                // Stored last so the next call compares against this text.
                _lastTextoBusquedaLength = arg.Length;
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://info.example/forms/informacion");
            }
        }

        /// <summary>
        /// Enabled only while a category is selected; SeleccionarExecuteAsync raises the CanExecute
        /// change after each pick.
        /// </summary>
        public IMvxCommand ConfirmarCommand =>
            _confirmarCommand ?? (_confirmarCommand = new MvxCommand(async () => await ConfirmarExecute(), ConfirmarCanExecute));

        private async Task ConfirmarExecute()
        {
            IsBusy = true;

            try
            {
                // Aligns signs with the movement: if the movement amount is negative but the main
                // transaction is positive, every transaction amount is negated, e.g. 40 becomes
                // -40. This runs before either branch sends data to the manager.
                if (Movimiento.Importe < 0 && Movimiento.PFMTransaccionPrincipal.Cantidad > 0)
                    Movimiento.PFMTransacciones.ForEach(x => x.Cantidad = x.Cantidad * -1);

                if (_inputArgs.CategorizarNuevaTransaccion)
                {
                    await CrearDivisionCategorizada();

                    ShowDetalleMovimiento();
                }
                else
                {
                    await RecategorizarDivisionSeleccionada();

                    ShowDetalleTransaccion();
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this call passes true, so errors during save are
                // reported differently from those during browsing.
                await this.HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://info.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// The hint is passed to the presenter first and its Count read afterward; above zero pops
        /// back to an existing movement detail screen, otherwise to the transaction detail screen,
        /// before opening the movement detail again.
        /// </summary>
        private void ShowDetalleMovimiento() 
        {
            if (App.IsiOS())
                Title = string.Empty;

            var hint = new ExistsPresentationHint<PfmDetalleMovimientoViewModel>();
            _navigationService.ChangePresentation(hint);

            if (hint.Count > 0)
                _navigationService.ChangePresentation(new MvxPopPresentationHint(typeof(PfmDetalleMovimientoViewModel), false));
            else
                _navigationService.ChangePresentation(new MvxPopPresentationHint(typeof(PfmDetalleTransaccionViewModel), false));

            // For a movement from another bank the PFM id sent on is the main transaction's Id as
            // text; otherwise the id received in the arguments is reused.
            var parameter = new PfmDetalleMovimientoViewModelArgs { 
                MovimientoPfmId = Movimiento.EsOtroBanco() 
                    ? Convert.ToString(Movimiento.PFMTransaccionPrincipal.Id) 
                    : _inputArgs.MovimientoPfmId,
                NumeroCuenta = _inputArgs.NumeroCuenta, 
                NumeroOperacion = _inputArgs.NumeroOperacion, 
                ProductoJson = _inputArgs.ProductoJson
            };
            _navigationService.Navigate<PfmDetalleMovimientoViewModel, PfmDetalleMovimientoViewModelArgs>(parameter);
        }

        /// <summary>
        /// Returns to the transaction detail and reopens it with _movimiento, whose transaction
        /// list ApplyTransaccionChanges has already updated.
        /// </summary>
        private void ShowDetalleTransaccion()
        {
            if (App.IsiOS())
                Title = string.Empty;

            _navigationService.ChangePresentation(new MvxPopPresentationHint(typeof(PfmDetalleTransaccionViewModel), false));

            var parameter = new PfmDetalleTransaccionViewModelArgs 
            { 
                Movimiento = _movimiento, 
                MovimientoPfmId = _inputArgs.MovimientoPfmId, 
                NumeroOperacion = _inputArgs.NumeroOperacion, 
                NumeroCuenta = _inputArgs.NumeroCuenta, 
                TransaccionId = _inputArgs.TransaccionId, 
                ProductoJson = _inputArgs.ProductoJson
            };
            _navigationService.Navigate<PfmDetalleTransaccionViewModel, PfmDetalleTransaccionViewModelArgs>(parameter);
        }

        private bool ConfirmarCanExecute()
        {
            return CategoriaSeleccionada != null;
        }

        #endregion

        /// <summary>
        /// Matches ignore accents and case. A parent whose name matches is added with all its
        /// children; otherwise it is added only if some child matches, showing just those children.
        /// Restoring first keeps the snapshot equal to the full original list instead of an earlier
        /// narrowed one.
        /// </summary>
        private void FiltrarListado(string arg)
        {
            List<PfmCategoriaItemViewModel> categoriasFiltradas = new List<PfmCategoriaItemViewModel>();

            RestaurarSubcategorias();

            foreach (var categoria in _listadoCategorias)
            {
                if (categoria.Nombre.QuitarAcentuacion().ToLower().Contains(arg.QuitarAcentuacion().ToLower()))
                {
                    categoriasFiltradas.Add(categoria);
                }
                else
                { 
                    var subcategorias = categoria.Subcategorias.Where(x => x.Nombre.QuitarAcentuacion().ToLower().Contains(arg.QuitarAcentuacion().ToLower())).ToList();
                    if (subcategorias != null && subcategorias.Any())
                    {
                        // This overwrites the parent item's Subcategorias with only the matching
                        // children and marks the parent selected. The same item instances are
                        // shared with Categorias and _listadoCategorias, so the narrowed list
                        // shows wherever that item is displayed. The original children and state
                        // are kept and put back when the list is reloaded or filtered again.
                        _estadoOriginalCategorias[categoria] = (categoria.Subcategorias.ToList(), categoria.EstaSeleccionado);
                        categoria.Subcategorias = new ObservableCollection<PfmCategoriaItemViewModel>(subcategorias);
                        categoria.EstaSeleccionado = true;
                        categoriasFiltradas.Add(categoria);
                    }
                }
            }

            // Parents keep the load order of _listadoCategorias, not Orden, in the filtered view.
            CategoriasFiltradas = new ObservableCollection<PfmCategoriaItemViewModel>(categoriasFiltradas);
        }

        private void CargarListadoCompleto()
        {
            RestaurarSubcategorias();
            CategoriasFiltradas = new ObservableCollection<PfmCategoriaItemViewModel>(_listadoCategorias.OrderBy(x => x.Orden));
        }

        /// <summary>
        /// Puts back each narrowed parent's full children; the parent stays selected if it was
        /// selected before filtering or is itself the current selection. Clearing the map
        /// afterwards keeps a second call from reapplying old snapshots.
        /// </summary>
        private void RestaurarSubcategorias()
        {
            foreach (var estado in _estadoOriginalCategorias)
            {
                estado.Key.Subcategorias = new ObservableCollection<PfmCategoriaItemViewModel>(estado.Value.Subcategorias);
                estado.Key.EstaSeleccionado = estado.Value.EstaSeleccionado || estado.Key == CategoriaSeleccionada;
            }

            _estadoOriginalCategorias.Clear();
        }

        /// <summary>
        /// Replaces the list with a new List, so later changes to the manager's list do not reach
        /// the movement.
        /// </summary>
        private void SetMovimientoPFMTransacciones(List<PFMTransaccion> list)
        {
            Movimiento.PFMTransacciones = new List<PFMTransaccion>(list);
        }

        /// <summary>
        /// The split amount takes the transaction's magnitude and the movement's sign: with
        /// Cantidad 25 and Importe -100 it sends -25; with Importe 100 it sends 25.
        /// </summary>
        private async Task CrearDivisionCategorizada()
        {
            double importe = _transaccion.Cantidad;
            importe = Movimiento.Importe < 0 ? -Math.Abs(importe) : Math.Abs(importe);

            var transaccionesDivididas = await _pfmManager.TransaccionDividir(
                _inputArgs.Movimiento.PFMTransaccionPrincipal, CategoriaSeleccionada.GetCategoria(), importe);

            // Importante crear el evento antes que se cambien las transacciones
            _eventoManager.RegistrarEvento(EventoAuditoriaEnum.DESGLOSAR_MOVIMIENTO_CATEGORIZAR, null).LogExceptions();

            SetMovimientoPFMTransacciones(transaccionesDivididas);
        }

        /// <summary>
        /// Saves the new category, picks the audit event, then swaps the updated transaction into
        /// the movement.
        /// </summary>
        private async Task RecategorizarDivisionSeleccionada()
        {
            var nuevaCategoria = CategoriaSeleccionada.GetCategoria();

            var transaccionModificada = await _pfmManager.TransaccionModificarCategoria(_transaccion, nuevaCategoria);

            // Chooses the correction event when the old category was unconfirmed and the new Id
            // equals IdCategoria ignoring sign, e.g. IdCategoria 12 and new Id -12; otherwise the
            // recategorize event is logged.
            if (_transaccion.CategoriaNoConfirmada && Math.Abs(nuevaCategoria.Id) == _transaccion.IdCategoria)
                _eventoManager.RegistrarEvento(EventoAuditoriaEnum.DESGLOSAR_MOVIMIENTO_CORREGIR_CATEGORIZAR, null).LogExceptions();
            else
                _eventoManager.RegistrarEvento(EventoAuditoriaEnum.DESGLOSAR_MOVIMIENTO_RECATEGORIZAR, null).LogExceptions();

            // Must run before _transaccion is reassigned, since it looks up the old transaction to
            // find the slot to replace.
            ApplyTransaccionChanges(transaccionModificada);

            _transaccion = transaccionModificada;
        }

        /// <summary>
        /// Replaces the old transaction at the same position so the list order is kept; if it is
        /// not found the list is left unchanged.
        /// </summary>
        private void ApplyTransaccionChanges(PFMTransaccion transaccionModificada)
        {
            var index = _inputArgs.Movimiento.PFMTransacciones.IndexOf(_transaccion);

            if (index > -1)
            {
                _inputArgs.Movimiento.PFMTransacciones.Remove(_transaccion);
                _inputArgs.Movimiento.PFMTransacciones.Insert(index, transaccionModificada);
            }
        }

        #region DataLayer
        /// <summary>
        /// Returns null; this screen's analytics state is sent by TrackState in Initialize.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        #endregion
    }

    /// <summary>
    /// Navigation arguments; TransaccionId picks the transaction inside Movimiento and
    /// CategorizarNuevaTransaccion switches between splitting and recategorizing.
    /// </summary>
    public class PfmCategorizarMovimientoViewModelArgs
    {
        public Movimiento Movimiento { get; set; }
        public int TransaccionId { get; set; }
        public bool CategorizarNuevaTransaccion { get; set; }
        public string NumeroCuenta { get; set; }
        public string NumeroOperacion { get; set; }
        public string MovimientoPfmId { get; set; }
        /// <summary>
        /// True only when both NumeroOperacion and NumeroCuenta are non-empty.
        /// </summary>
        public bool IsMovimientoTalvotix => !string.IsNullOrEmpty(NumeroOperacion) && !string.IsNullOrEmpty(NumeroCuenta);
        public string ProductoJson { get; set; }
    }

    /// <summary>
    /// Argument set for a movement detail screen; unlike the class above it derives from
    /// BaseViewModelArgs.
    /// </summary>
    public class PfmDetalleInformacionMovimientoViewModelArgs : BaseViewModelArgs
    {
        public TipoProducto TipoProducto { get; set; }
        public string NumeroCuenta { get; set; }
        public Movimiento Movimiento { get; set; }
    }
    
}
