/*
 * Drives a two-tab screen of multi-signature operations: one tab lists operations still waiting
 * for signature and the other lists operations already signed. Initialize first loads the
 * operation catalogue (_tiposOperaciones) and creator names, then the counters, the full pending
 * list and the first page of signed operations, in that order, because both mapping methods and
 * the request builder look titles and subtitles up in that catalogue. Pending filters are applied
 * in memory over _operacionesPendientesFirmaIniciales. Signed filters are turned into a paged
 * server request and fetched again. Each tab keeps a filter object and a list of KeyValueString
 * chips; removing a chip clears that criterion, rebuilds the chips and reapplies the filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers;
using System.Collections.ObjectModel;
using TorteZa.Core.Presenters;
using MvvmCross;
using static MvvmCross.Mvx;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma;
using TorteZa.Core.JaltatixManagers.Usuario;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Wizard-based view model whose navigation args type is
    /// MultiFirmaOperacionesPendientesFirmaViewModelArgs. All data comes from managers resolved
    /// through IoCProvider at call time, and the args are not read in this class.
    /// </summary>
    public class MultiFirmaOperacionesPendientesFirmaViewModel : BaseWizardViewModel<MultiFirmaOperacionesPendientesFirmaViewModelArgs>
    {
        /// <summary>
        /// Zero-based page index sent as NumeroPagina with every signed-operations request.
        /// LoadOperacionesFirmadas resets it to 0, and the see-more command increments it before
        /// each further request.
        /// </summary>
        private int _pagina = 0;
        /// <summary>
        /// Page size sent as TamanoPagina with every signed-operations request; it is never
        /// changed, so each page asks for ten operations.
        /// </summary>
        private int _tamanoPagina = 10;
        /// <summary>
        /// Full, unfiltered, mapped pending list kept as the source for in-memory filtering and for
        /// the multiple-sign screen. It stays null when the server returns no pending operations.
        /// </summary>
        List<FirmasPendientesItemViewModel> _operacionesPendientesFirmaIniciales = null;

        /// <summary>
        /// Catalogue from GetFiltrosUsuario that nests titles, their subtitles and each subtitle's
        /// operation type codes, plus the user list. Initialize replaces this empty instance before
        /// any mapping or request building walks its Operaciones.
        /// </summary>
        GetFiltrosUsuarioResponse _tiposOperaciones = new GetFiltrosUsuarioResponse();
        /// <summary>
        /// Distinct catalogue titles and subtitles offered as product and operation choices on the
        /// signed tab's filter screen. LoadOperacionesFirmadas appends to them when it gets results
        /// and never clears them; the Contains checks keep repeated loads from adding duplicates.
        /// </summary>
        List<string> _titulosFirmadasFiltro = new List<string>();
        List<string> _subtitulosFirmadasFiltro = new List<string>();
        /// <summary>
        /// Distinct creator names taken from the catalogue's Usuarios in Initialize. Both tabs pass
        /// this same list to the filter screen, and it stays empty when the catalogue has no users.
        /// </summary>
        List<string> _usuariosCreadoresFiltro = new List<string>();

        public override bool UsarAspaParaCancelar => false;
        #region Propiedades TabOperacionesPendientesFirma
        string _numOperacionesFirmar;
        /// <summary>
        /// Counter text for operations pending the current user, set by LoadContadores from
        /// OperacionesUsuario. It stays null when the holders lookup or the counters call returns
        /// null.
        /// </summary>
        public string NumOperacionesFirmar
        {
            get => _numOperacionesFirmar;
            set => SetProperty(ref _numOperacionesFirmar, value);
        }

        string _numOperacionesFirmarOtroUsuario;
        /// <summary>
        /// Counter text for operations pending other users, filled from OperacionesAjenasUsuario by
        /// the same call as NumOperacionesFirmar.
        /// </summary>
        public string NumOperacionesFirmarOtroUsuario
        {
            get => _numOperacionesFirmarOtroUsuario;
            set => SetProperty(ref _numOperacionesFirmarOtroUsuario, value);
        }

        List<FirmasPendientesItemViewModel> _operacionesPendientesFirma;
        /// <summary>
        /// Visible pending list. It is either the initial list itself or a filtered copy of it.
        /// </summary>
        public List<FirmasPendientesItemViewModel> OperacionesPendientesFirma
        {
            get => _operacionesPendientesFirma;
            set
            {
                SetProperty(ref _operacionesPendientesFirma, value);
                // The multiple-sign command's CanExecute depends on this list, so each assignment
                // has to tell it to re-evaluate. Without this, the button would stay enabled after
                // a filter empties the list.
                FirmarMultipleCommand.RaiseCanExecuteChanged();
            }
        }

        bool _noDataOperacionesPendientesFirma;
        /// <summary>
        /// True when the visible pending list is empty. LoadOperacionesPendientesFirma sets it when
        /// the server returns nothing, and FiltrarOperacionesPendientesFirma sets it after each
        /// filtering pass.
        /// </summary>
        public bool NoDataOperacionesPendientesFirma
        {
            get => _noDataOperacionesPendientesFirma;
            set => SetProperty(ref _noDataOperacionesPendientesFirma, value);
        }

        bool _TabOperacionesPendientesFirmaSeleccionada;
        /// <summary>
        /// Tab selection flag. Setting it true clears the signed-tab flag, whose setter then stops
        /// because it only reacts to true. Setting it false does not select the other tab. The
        /// filter command reads this flag to decide which tab's filter to open and apply.
        /// </summary>
        public bool TabOperacionesPendientesFirmaSeleccionada
        {
            get => _TabOperacionesPendientesFirmaSeleccionada;
            set
            {
                SetProperty(ref _TabOperacionesPendientesFirmaSeleccionada, value);

                if (value)
                {
                    TabOperacionesFirmadasSeleccionado = false;
                }
            }
        }

        IMvxAsyncCommand _firmarMultipleCommand;
        /// <summary>
        /// Lazily created command shared by the view. It can run only while the visible pending
        /// list has at least one item.
        /// </summary>
        public IMvxAsyncCommand FirmarMultipleCommand =>
            _firmarMultipleCommand ??
            (_firmarMultipleCommand = new MvxAsyncCommand(
                async () => await ExecuteFirmarMultipleCommand(),
                CanExecuteFirmarMultipleCommand));

        async Task ExecuteFirmarMultipleCommand()
        {
            // Passes the unfiltered initial list rather than the visible
            // OperacionesPendientesFirma, so operations hidden by an active filter are handed to
            // the multiple-sign screen as well.
            await _navigationService.Navigate<MultiFirmaMultipleViewModel, MultiFirmaMultipleViewModelArgs>(new MultiFirmaMultipleViewModelArgs() { OperacionesPendientesFirma = _operacionesPendientesFirmaIniciales });
        }

        bool CanExecuteFirmarMultipleCommand()
        {
            // A null list and an empty list both disable the command. The
            // OperacionesPendientesFirma setter is what makes the command re-check this.
            return OperacionesPendientesFirma != null && OperacionesPendientesFirma.Any();

        }

        IMvxAsyncCommand<FirmasPendientesItemViewModel> _firmarIndividualCommand;
        /// <summary>
        /// Per-item command. MappingOperacionesPendientesFirma and MappingOperacionesFirmadas both
        /// assign this same instance to every item they build, so items invoke it with themselves
        /// as the parameter.
        /// </summary>
        public IMvxAsyncCommand<FirmasPendientesItemViewModel> FirmarIndividualCommand =>
            _firmarIndividualCommand ??
            (_firmarIndividualCommand = new MvxAsyncCommand<FirmasPendientesItemViewModel>(
                async (FirmasPendientesItemViewModel _firmaPendiente) => await ExecuteFirmarIndividualCommand(_firmaPendiente),
                (FirmasPendientesItemViewModel _firmaPendiente) => CanExecuteFirmarIndividualCommand(_firmaPendiente)));

        async Task ExecuteFirmarIndividualCommand(FirmasPendientesItemViewModel _firmaPendiente)
        {
            // Signing a single operation is delegated to the multi-signature manager, which
            // receives the whole item view model.
            await IoCProvider.Resolve<IMultifirmaManager>().NavigateToFirmaIndividual(_firmaPendiente);
        }

        bool CanExecuteFirmarIndividualCommand(FirmasPendientesItemViewModel _firmaPendiente)
        {
            return _firmaPendiente != null;
        }


        IMvxAsyncCommand<FirmasPendientesItemViewModel> _borrarOperacionCommand;
        /// <summary>
        /// Delete command assigned to every mapped item. It can run only with a non-null item.
        /// </summary>
        public IMvxAsyncCommand<FirmasPendientesItemViewModel> BorrarOperacionCommand =>
            _borrarOperacionCommand ??
            (_borrarOperacionCommand = new MvxAsyncCommand<FirmasPendientesItemViewModel>(
                async (FirmasPendientesItemViewModel _firmaPendiente) => await ExecuteBorrarOperacionCommand(_firmaPendiente),
                (FirmasPendientesItemViewModel _firmaPendiente) => CanExecuteBorrarOperacionCommand(_firmaPendiente)));

        async Task ExecuteBorrarOperacionCommand(FirmasPendientesItemViewModel _firmaPendiente)
        {
            // Opens the delete screen with the chosen item as the selected signature. The command
            // does not remove the item from this screen's lists.
            await _navigationService.Navigate<MultiFirmaBorrarOperacionViewModel, MultiFirmaBorrarOperacionViewModelArgs>(new MultiFirmaBorrarOperacionViewModelArgs() { FirmaSeleccionada = _firmaPendiente });
        }

        bool CanExecuteBorrarOperacionCommand(FirmasPendientesItemViewModel _firmaPendiente)
        {
            return _firmaPendiente != null;
        }


        IMvxAsyncCommand<FirmasPendientesItemViewModel> _mostrarMenuPendienteFirmaCommand;
        /// <summary>
        /// Toggles the action menu of a pending item. The command can always run.
        /// </summary>
        public IMvxAsyncCommand<FirmasPendientesItemViewModel> MostrarMenuPendienteFirmaCommand =>
            _mostrarMenuPendienteFirmaCommand ??
            (_mostrarMenuPendienteFirmaCommand = new MvxAsyncCommand<FirmasPendientesItemViewModel>(
                 async (FirmasPendientesItemViewModel _firmaPendiente) => await ExecuteMostrarMenuPendienteFirmaCommand(_firmaPendiente),
                (FirmasPendientesItemViewModel _firmaPendiente) => CanExecuteMostrarMenuPendienteFirmaCommand(_firmaPendiente)));

        async Task ExecuteMostrarMenuPendienteFirmaCommand(FirmasPendientesItemViewModel _firmaPendiente)
        {
            // The menu flips on each tap and is forced closed 3000 ms later. Example: a tap at 0 s
            // shows it, a second tap at 1 s hides it, and the first call's delay still sets it
            // false at 3 s.
            _firmaPendiente.MostrarMenuVisible = !_firmaPendiente.MostrarMenuVisible;
            await Task.Delay(3000);
            _firmaPendiente.MostrarMenuVisible = false;
        }

        bool CanExecuteMostrarMenuPendienteFirmaCommand(FirmasPendientesItemViewModel _firmaPendiente)
        {
            return true;
        }
        #endregion

        #region Propiedades TabOperacionesFirmadas
        ObservableCollection<FirmasPendientesItemViewModel> _operacionesFirmadas;
        /// <summary>
        /// Signed operations shown on the second tab. The code replaces the whole collection on
        /// every load or append, and never adds to the bound instance.
        /// </summary>
        public ObservableCollection<FirmasPendientesItemViewModel> OperacionesFirmadas
        {
            get => _operacionesFirmadas;
            set => SetProperty(ref _operacionesFirmadas, value);
        }

        bool _noDataOperacionesFirmadas;
        /// <summary>
        /// True only after a fresh load returns no signed operations. Appending a page never
        /// changes it.
        /// </summary>
        public bool NoDataOperacionesFirmadas
        {
            get => _noDataOperacionesFirmadas;
            set => SetProperty(ref _noDataOperacionesFirmadas, value);
        }

        bool _TabOperacionesFirmadasSeleccionado;
        /// <summary>
        /// Mirror of the pending-tab flag: setting it true clears
        /// TabOperacionesPendientesFirmaSeleccionada, and setting it false leaves the other tab
        /// unchanged.
        /// </summary>
        public bool TabOperacionesFirmadasSeleccionado
        {
            get => _TabOperacionesFirmadasSeleccionado;
            set
            {
                SetProperty(ref _TabOperacionesFirmadasSeleccionado, value);

                if (value)
                {
                    TabOperacionesPendientesFirmaSeleccionada = false;
                }
            }
        }

        bool _verMasOperacionesFirmadas;
        /// <summary>
        /// Server-supplied flag that says whether more signed pages exist. Fresh loads and appended
        /// pages update it; an empty appended page leaves it as it was.
        /// </summary>
        public bool VerMasOperacionesFirmadas
        {
            get => _verMasOperacionesFirmadas;
            set
            {
                SetProperty(ref _verMasOperacionesFirmadas, value);
                // The see-more command's CanExecute returns this value, so each change has to make
                // the command re-check it.
                VerMasOperacionesFirmadasCommand.RaiseCanExecuteChanged();
            }
        }

        IMvxAsyncCommand _verMasOperacionesFirmadasCommand;
        /// <summary>
        /// Loads the next page of signed operations with the current signed filter and appends it
        /// to the list.
        /// </summary>
        public IMvxAsyncCommand VerMasOperacionesFirmadasCommand =>
            _verMasOperacionesFirmadasCommand ??
            (_verMasOperacionesFirmadasCommand = new MvxAsyncCommand(
                async () => await ExecuteVerMasOperacionesFirmadasCommandCommand(),
                () => CanExecuteVerMasOperacionesFirmadasCommandCommand()));

        async Task ExecuteVerMasOperacionesFirmadasCommandCommand()
        {
            try
            {
                IsBusy = true;

                // The page index is increased before the request is built, so page 0 is the first
                // load and each tap asks for the next page. The index is not reset here;
                // LoadOperacionesFirmadas sets it back to 0 when filters change.
                _pagina++;
                var _multifirmaManager = IoCProvider.Resolve<IMultifirmaManager>();
                // GetRequestOperacionesFirmadas reads FiltroFirmadas and the page index just
                // incremented, so the next page uses the same criteria as the first one.
                var _resultOperacionesFirmadas = await _multifirmaManager.GetOperacionesFirmadasMultifirma(GetRequestOperacionesFirmadas());

                // When the page comes back null or empty, the list and VerMasOperacionesFirmadas
                // stay unchanged, but _pagina keeps its increased value.
                if (_resultOperacionesFirmadas != null && _resultOperacionesFirmadas.Operaciones != null && _resultOperacionesFirmadas.Operaciones.Any())
                {
                    // New items are mapped and null results are skipped, then appended after a
                    // copy of the current items. Example: 10 shown plus a page of 10 gives a new
                    // collection of 20.
                    var _firmadas = new ObservableCollection<FirmasPendientesItemViewModel>(await MappingOperacionesFirmadas(_resultOperacionesFirmadas.Operaciones));
                    var _operacionesFirmadasIni = new ObservableCollection<FirmasPendientesItemViewModel>(OperacionesFirmadas);

                    foreach (var _op in _firmadas)
                    {
                        if (_op != null)
                        {
                            _operacionesFirmadasIni.Add(_op);
                        }
                    }

                    // Assigns a fresh collection instead of adding to the bound one, so the view
                    // receives one property change for the whole page.
                    OperacionesFirmadas = new ObservableCollection<FirmasPendientesItemViewModel>(_operacionesFirmadasIni);
                    VerMasOperacionesFirmadas = _resultOperacionesFirmadas.VerMas;
                }

                // Raised even when nothing was appended, so the view refreshes the list binding
                // after every see-more attempt.
                await RaisePropertyChanged("OperacionesFirmadas");
            }
            catch (Exception ex)
            {
                // Failures go to the inherited error handler with false as the second argument;
                // Initialize passes true in the same position.
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        bool CanExecuteVerMasOperacionesFirmadasCommandCommand()
        {
            // The command can run only while the last response said more pages exist.
            return VerMasOperacionesFirmadas;
        }

        IMvxAsyncCommand<FirmasPendientesItemViewModel> _mostrarMenuFirmadasCommand;
        /// <summary>
        /// Menu toggle bound to signed items. It behaves exactly like the pending-tab toggle: flip,
        /// wait three seconds, then close.
        /// </summary>
        public IMvxAsyncCommand<FirmasPendientesItemViewModel> MostrarMenuFirmadasCommand =>
            _mostrarMenuFirmadasCommand ??
            (_mostrarMenuFirmadasCommand = new MvxAsyncCommand<FirmasPendientesItemViewModel>(
                 async (FirmasPendientesItemViewModel _firmaPendiente) => await ExecuteMostrarMenuFirmadasCommand(_firmaPendiente),
                (FirmasPendientesItemViewModel _firmaPendiente) => CanExecuteMostrarMenuFirmadasCommand(_firmaPendiente)));

        async Task ExecuteMostrarMenuFirmadasCommand(FirmasPendientesItemViewModel _firmaPendiente)
        {
            _firmaPendiente.MostrarMenuVisible = !_firmaPendiente.MostrarMenuVisible;
            await Task.Delay(3000);
            _firmaPendiente.MostrarMenuVisible = false;
        }

        bool CanExecuteMostrarMenuFirmadasCommand(FirmasPendientesItemViewModel _firmaPendiente)
        {
            return true;
        }

        IMvxAsyncCommand _seleccionarOperacionConsultarCommand;
        /// <summary>
        /// Opens the operation-type selector. The tab currently selected is passed to it, and the
        /// result decides which tab ends up selected.
        /// </summary>
        public IMvxAsyncCommand SeleccionarOperacionConsultarCommand =>
            _seleccionarOperacionConsultarCommand ??
            (_seleccionarOperacionConsultarCommand = new MvxAsyncCommand(
                async () => await ExecuteSeleccionarOperacionConsultarCommand()));

        async Task ExecuteSeleccionarOperacionConsultarCommand()
        {
            try
            {
                IsBusy = true;
                MultiFirmaSeleccionarOperacionItemViewModel _tipoOperacionSeleccionada = null;
                // The selector tells which tab is active through EsOperacionPendienteFirma and
                // returns the chosen item, or null.
                _tipoOperacionSeleccionada = await _navigationService.Navigate<MultiFirmaSeleccionarOperacionViewModel, MultiFirmaSeleccionarOperacionViewModelArgs, MultiFirmaSeleccionarOperacionItemViewModel>(new MultiFirmaSeleccionarOperacionViewModelArgs() { EsOperacionPendienteFirma = TabOperacionesPendientesFirmaSeleccionada });
                
                // The returned item's flag picks the tab, and the tab setters deselect the other
                // one. A null result leaves both tab flags as they were.
                if (_tipoOperacionSeleccionada != null && _tipoOperacionSeleccionada.EsOperacionPendienteFirma)
                {
                    TabOperacionesPendientesFirmaSeleccionada = true;
                }
                else if (_tipoOperacionSeleccionada != null && !_tipoOperacionSeleccionada.EsOperacionPendienteFirma)
                {
                    TabOperacionesFirmadasSeleccionado = true;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }

        }

        IMvxAsyncCommand<FirmasPendientesItemViewModel> _masInfoPendientesCommand;
        /// <summary>
        /// Opens the detail view for a pending operation; the false argument marks it as not
        /// signed.
        /// </summary>
        public IMvxAsyncCommand<FirmasPendientesItemViewModel> MasInfoPendientesCommand =>
            _masInfoPendientesCommand ??
            (_masInfoPendientesCommand = new MvxAsyncCommand<FirmasPendientesItemViewModel>(
                async (FirmasPendientesItemViewModel _firmaPendiente) => await ExecuteMasInfoPendientesCommand(_firmaPendiente),
                (FirmasPendientesItemViewModel _firmaPendiente) => CanExecuteMasInfoPendientesCommand(_firmaPendiente)));

        async Task ExecuteMasInfoPendientesCommand(FirmasPendientesItemViewModel _firmaPendiente)
        {
            await IoCProvider.Resolve<IMultifirmaManager>().NavigateToMasInfo(_firmaPendiente, false);
        }

        bool CanExecuteMasInfoPendientesCommand(FirmasPendientesItemViewModel _firmaPendiente)
        {
            return _firmaPendiente != null;
        }


        IMvxAsyncCommand<FirmasPendientesItemViewModel> _masInfoFirmadasCommand;
        /// <summary>
        /// Opens the detail view for a signed operation; the true argument marks it as signed.
        /// </summary>
        public IMvxAsyncCommand<FirmasPendientesItemViewModel> MasInfoFirmadasCommand =>
            _masInfoFirmadasCommand ??
            (_masInfoFirmadasCommand = new MvxAsyncCommand<FirmasPendientesItemViewModel>(
                async (FirmasPendientesItemViewModel _firmaPendiente) => await ExecuteMasInfoFirmadasCommand(_firmaPendiente),
                (FirmasPendientesItemViewModel _firmaPendiente) => CanExecuteMasInfoFirmadasCommand(_firmaPendiente)));

        async Task ExecuteMasInfoFirmadasCommand(FirmasPendientesItemViewModel _firmaPendiente)
        {
            await IoCProvider.Resolve<IMultifirmaManager>().NavigateToMasInfo(_firmaPendiente, true);
        }

        bool CanExecuteMasInfoFirmadasCommand(FirmasPendientesItemViewModel _firmaPendiente)
        {
            return _firmaPendiente != null;
        }

        #endregion

        #region Propiedades Filtro
        IMvxAsyncCommand _filtrarCommand;
        /// <summary>
        /// Opens the filter screen for whichever tab is selected and applies the returned filter.
        /// The command can always run.
        /// </summary>
        public IMvxAsyncCommand FiltrarCommand =>
            _filtrarCommand ??
            (_filtrarCommand = new MvxAsyncCommand(
                async () => await ExecuteFiltrarMensajesCommand(),
                () => CanExecuteFiltrarMensajesCommand()));

        async Task ExecuteFiltrarMensajesCommand()
        {
            try
            {
                IsBusy = true;
                // This placeholder is always overwritten by the navigation result, which is null
                // when the filter screen returns nothing.
                MultiFirmaFiltroItemViewModel _multiFirmaFiltroItemViewModel = new MultiFirmaFiltroItemViewModel();

                if (TabOperacionesPendientesFirmaSeleccionada)
                {
                    // Distinct titles and subtitles are taken from the full pending list, not the
                    // visible one, so choices stay available while a filter is active. Both are
                    // null when the list is null or empty.
                    var _operacionesDisponibles = _operacionesPendientesFirmaIniciales != null && _operacionesPendientesFirmaIniciales.Count > 0 ? _operacionesPendientesFirmaIniciales.Select(e => e.Titulo).Distinct().ToList() : null;
                    var _operacionesDisponiblesSubtitulo = _operacionesPendientesFirmaIniciales != null && _operacionesPendientesFirmaIniciales.Count > 0 ? _operacionesPendientesFirmaIniciales.Select(e => e.Subtitulo).Distinct().ToList() : null;
                    // Catalogue titles are added whenever one of their subtitles appears among the
                    // pending operations. Example: a pending subtitle "A" that the catalogue lists
                    // under title "X" adds "X", even if no pending item carries "X" as its Titulo.
                    if (_operacionesDisponiblesSubtitulo != null && _operacionesDisponiblesSubtitulo.Count > 0)
                    {
                        var _tituloFiltro = new List<string>();
                        foreach (var _operacion in _tiposOperaciones.Operaciones)
                        {
                            foreach (var _subtitulo in _operacion.Subtitulos)
                            {
                                foreach (var _subt in _operacionesDisponiblesSubtitulo)
                                {
                                    if ((_subt == _subtitulo.Subtitulo) && !_tituloFiltro.Contains(_operacion.Titulo))
                                    {
                                        _tituloFiltro.Add(_operacion.Titulo);
                                    }
                                }
                            }
                        }
                        if (_tituloFiltro != null && _tituloFiltro.Count > 0)
                        {
                            // Union merges the two title lists and drops duplicates. This step is
                            // reached only when the subtitle list is non-empty, which means the
                            // title list is non-null too.
                            _operacionesDisponibles = _operacionesDisponibles.Union(_tituloFiltro).ToList();
                        }
                    }

                    // The current pending filter is passed in so the screen can show the previous
                    // selection. Expiry choices are the distinct display labels built by
                    // MappingOperacionesPendientesFirma, so filtering later compares those same
                    // strings.
                    _multiFirmaFiltroItemViewModel = await _navigationService.Navigate<MultiFirmaFiltroViewModel, MultiFirmaFiltroViewModelArgs, MultiFirmaFiltroItemViewModel>(new MultiFirmaFiltroViewModelArgs()
                    {
                        Filtro = FiltroPendientesFirma,
                        EsOperacionFirmada = false,
                        Productos = _operacionesDisponibles,
                        Operaciones = _operacionesDisponiblesSubtitulo,
                        UsuariosCreadores = _usuariosCreadoresFiltro,
                        FechasCaducidad = _operacionesPendientesFirmaIniciales != null ? _operacionesPendientesFirmaIniciales.Select(e => e.FechaCaducidadStr).Distinct().ToList() : null
                    });
                }
                else
                {
                    // The signed tab offers the accumulated catalogue titles and subtitles, not
                    // values taken from the loaded page. It sends no expiry dates because the
                    // signed mapping never builds expiry labels.
                    _multiFirmaFiltroItemViewModel = await _navigationService.Navigate<MultiFirmaFiltroViewModel, MultiFirmaFiltroViewModelArgs, MultiFirmaFiltroItemViewModel>(new MultiFirmaFiltroViewModelArgs()
                    {
                        Filtro = FiltroFirmadas,
                        EsOperacionFirmada = true,
                        Productos = _titulosFirmadasFiltro,
                        Operaciones = _subtitulosFirmadasFiltro,
                        UsuariosCreadores = _usuariosCreadoresFiltro
                    });
                }

                // A null result leaves filters, chips and lists unchanged.
                if (_multiFirmaFiltroItemViewModel != null)
                {
                    if (TabOperacionesPendientesFirmaSeleccionada)
                    {
                        // The order matters here. The chips must be rebuilt before filtering,
                        // because FiltrarOperacionesPendientesFirma filters only when the chip
                        // list is non-null and otherwise restores the full list.
                        FiltroPendientesFirma = _multiFirmaFiltroItemViewModel;
                        CargarEtiquetasFiltroPendientesFirma();
                        FiltrarOperacionesPendientesFirma();
                    }
                    else
                    {
                        // For the signed tab, the new filter is stored and the list is fetched
                        // again from page 0. LoadOperacionesFirmadas also rebuilds the signed
                        // chips.
                        FiltroFirmadas = _multiFirmaFiltroItemViewModel;
                        await LoadOperacionesFirmadas();
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        bool CanExecuteFiltrarMensajesCommand()
        {
            return true;
        }
        IMvxCommand _eliminarFiltroPendientesFirmaCommand;
        /// <summary>
        /// Removes one pending-filter chip. The untyped command is created with a KeyValueString
        /// parameter, and the async lambda runs without the command waiting for it.
        /// </summary>
        public IMvxCommand EliminarFiltroPendientesFirmaCommand =>
            _eliminarFiltroPendientesFirmaCommand ??
            (_eliminarFiltroPendientesFirmaCommand = new MvxCommand<KeyValueString>(
                async (KeyValueString filtro) => await ExecuteEliminarFiltroPendientesFirmaCommand(filtro),
                (KeyValueString filtro) => CanExecuteEliminarFiltroPendientesFirmaCommand(filtro)));

        async Task ExecuteEliminarFiltroPendientesFirmaCommand(KeyValueString filtro)
        {
            try
            {
                IsBusy = true;
                // The removal runs after a one-second pause while IsBusy is true.
                await Task.Delay(1000);

                // Date and amount chips use fixed keys. Clearing an amount chip empties both the
                // text and the parsed amount, because FiltrarOperacionesPendientesFirma tests the
                // text but compares against the parsed value.
                switch (filtro.Key)
                {
                    case "FechaDesde":
                        FiltroPendientesFirma.FechaDesde = null;
                        break;
                    case "FechaHasta":
                        FiltroPendientesFirma.FechaHasta = null;
                        break;
                    case "ImporteDesde":
                        FiltroPendientesFirma.ImporteDesde = string.Empty;
                        FiltroPendientesFirma.ImporteDesdeAmount = null;
                        break;
                    case "ImporteHasta":
                        FiltroPendientesFirma.ImporteHasta = string.Empty;
                        FiltroPendientesFirma.ImporteHastaAmount = null;
                        break;
                    default:
                        break;
                }

                // List-criterion chips are keyed by localized tag text, so these comparisons match
                // only because CargarEtiquetasFiltroPendientesFirma builds its keys from the same
                // resource names.
                if (filtro.Key == GetLocalizedText("UnProductoTag") || filtro.Key == GetLocalizedText("VariosProductosTag"))
                {
                    FiltroPendientesFirma.Producto = null;
                }

                if (filtro.Key == GetLocalizedText("UnaOperacionTag") || filtro.Key == GetLocalizedText("VariasOperacionesTag"))
                {
                    FiltroPendientesFirma.Operacion = null;
                }

                if (filtro.Key == GetLocalizedText("UnUsuarioCreadorTag") || filtro.Key == GetLocalizedText("VariosUsuariosCreadoresTag"))
                {
                    FiltroPendientesFirma.UsuarioCreador = null;
                }

                if (filtro.Key == GetLocalizedText("UnaFechaCaducidadTag") || filtro.Key == GetLocalizedText("VariasFechasCaducidadTag"))
                {
                    FiltroPendientesFirma.FechaCaducidad = null;
                }

                // The chips are dropped and rebuilt from the trimmed filter before filtering
                // again. If no criteria remain, the chips stay null and the full list comes back.
                FiltrosAplicadosPendientesFirma = null;
                CargarEtiquetasFiltroPendientesFirma();
                FiltrarOperacionesPendientesFirma();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        bool CanExecuteEliminarFiltroPendientesFirmaCommand(KeyValueString filtro)
        {
            // Removal is allowed only while the pending filter reports Activo.
            // FiltroPendientesFirma's setter is what prompts this re-check.
            return FiltroPendientesFirmaActivo;
        }

        MultiFirmaFiltroItemViewModel _filtroPendientesFirma;
        /// <summary>
        /// Pending-tab filter returned by the filter screen and trimmed in place by chip removal.
        /// </summary>
        public MultiFirmaFiltroItemViewModel FiltroPendientesFirma
        {
            get => _filtroPendientesFirma;
            set
            {
                // FiltroPendientesFirmaActivo is computed, so its change has to be raised by hand,
                // and the removal command re-checks its CanExecute after it.
                SetProperty(ref _filtroPendientesFirma, value);
                RaisePropertyChanged("FiltroPendientesFirmaActivo");
                EliminarFiltroPendientesFirmaCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// False when no filter has been chosen yet.
        /// </summary>
        public bool FiltroPendientesFirmaActivo => FiltroPendientesFirma != null && FiltroPendientesFirma.Activo;


        ObservableCollection<KeyValueString> _filtrosAplicadosPendientesFirma;
        /// <summary>
        /// Chips for the pending filter, or null when no criterion is set.
        /// FiltrarOperacionesPendientesFirma treats null as "no filter".
        /// </summary>
        public ObservableCollection<KeyValueString> FiltrosAplicadosPendientesFirma
        {
            get => _filtrosAplicadosPendientesFirma;
            set => SetProperty(ref _filtrosAplicadosPendientesFirma, value);
        }

        /// <summary>
        /// Builds a chain of Where clauses over the full pending list, one per criterion that is
        /// set, and assigns the result to the visible list. All the clauses run together at ToList.
        /// Criteria combine with AND, and values inside one list criterion combine with OR through
        /// Contains.
        /// </summary>
        void FiltrarOperacionesPendientesFirma()
        {
            if (FiltrosAplicadosPendientesFirma != null)
            {
                var listaOperacionesPendientesFirmaFiltrada = _operacionesPendientesFirmaIniciales.AsQueryable();

                if (FiltroPendientesFirma.FechaDesde != null)
                {
                    // Date bounds are strict comparisons against the creation timestamp. Example:
                    // with FechaDesde at 01/03 00:00, an operation created exactly at that instant
                    // is excluded.
                    listaOperacionesPendientesFirmaFiltrada = listaOperacionesPendientesFirmaFiltrada.Where(_operacion => _operacion.FechaCreacion > FiltroPendientesFirma.FechaDesde);
                }

                if (FiltroPendientesFirma.FechaHasta != null)
                {
                    listaOperacionesPendientesFirmaFiltrada = listaOperacionesPendientesFirmaFiltrada.Where(_operacion => _operacion.FechaCreacion < FiltroPendientesFirma.FechaHasta);
                }

                if (FiltroPendientesFirma.Producto != null && FiltroPendientesFirma.Producto.Count > 0)
                {
                    listaOperacionesPendientesFirmaFiltrada = listaOperacionesPendientesFirmaFiltrada.Where(_operacion => FiltroPendientesFirma.Producto.Contains(_operacion.Titulo));
                }

                if (FiltroPendientesFirma.Operacion != null && FiltroPendientesFirma.Operacion.Count > 0)
                {
                    listaOperacionesPendientesFirmaFiltrada = listaOperacionesPendientesFirmaFiltrada.Where(_operacion => FiltroPendientesFirma.Operacion.Contains(_operacion.Subtitulo));
                }

                if (!string.IsNullOrEmpty(FiltroPendientesFirma.ImporteDesde))
                {
                    // Amount bounds are also exclusive. The empty-text check decides whether a
                    // bound applies, but the value compared is the parsed
                    // ImporteDesdeAmount.Amount, and operations with a null Importe never pass.
                    listaOperacionesPendientesFirmaFiltrada = listaOperacionesPendientesFirmaFiltrada.Where(_operacion => _operacion.Importe > (decimal?)FiltroPendientesFirma.ImporteDesdeAmount.Amount);
                }

                if (!string.IsNullOrEmpty(FiltroPendientesFirma.ImporteHasta))
                {
                    listaOperacionesPendientesFirmaFiltrada = listaOperacionesPendientesFirmaFiltrada.Where(_operacion => _operacion.Importe < (decimal?)FiltroPendientesFirma.ImporteHastaAmount.Amount);
                }

                if (FiltroPendientesFirma.UsuarioCreador != null && FiltroPendientesFirma.UsuarioCreador.Count > 0)
                {
                    listaOperacionesPendientesFirmaFiltrada = listaOperacionesPendientesFirmaFiltrada.Where(_operacion => FiltroPendientesFirma.UsuarioCreador.Contains(_operacion.UsuarioCreador));
                }

                if (FiltroPendientesFirma.FechaCaducidad != null && FiltroPendientesFirma.FechaCaducidad.Count > 0)
                {
                    // Expiry filtering compares the display labels (for example a "due in N days"
                    // text), so it depends on the labels built during mapping and on the current
                    // day.
                    listaOperacionesPendientesFirmaFiltrada = listaOperacionesPendientesFirmaFiltrada.Where(_operacion => FiltroPendientesFirma.FechaCaducidad.Contains(_operacion.FechaCaducidadStr));
                }

                OperacionesPendientesFirma = listaOperacionesPendientesFirmaFiltrada.ToList();
            }
            else
            {
                // With no chips, the visible list becomes the initial list itself, and the setter
                // refreshes the multiple-sign command.
                OperacionesPendientesFirma = _operacionesPendientesFirmaIniciales;
            }

            // Sets the empty-state flag from whichever list was assigned above.
            if (OperacionesPendientesFirma.Count > 0)
            {
                NoDataOperacionesPendientesFirma = false;
            }
            else
            {
                NoDataOperacionesPendientesFirma = true;
            }
        }

        /// <summary>
        /// Turns the pending filter into display chips: dates as dd/MM/yyyy, a single list value as
        /// itself, and several values as a count. Example: Producto {"X","Y"} gives one chip keyed
        /// VariosProductosTag whose value is the localized format filled with "2".
        /// </summary>
        void CargarEtiquetasFiltroPendientesFirma()
        {
            if (FiltroPendientesFirma != null)
            {
                var etiquetas = new List<KeyValueString>();

                if (FiltroPendientesFirma.FechaDesde.HasValue)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = "FechaDesde",
                        Value = string.Format(GetLocalizedText("Desde"), FiltroPendientesFirma.FechaDesde.Value.ToString("dd/MM/yyyy"))
                    });
                }

                if (FiltroPendientesFirma.FechaHasta.HasValue)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = "FechaHasta",
                        Value = string.Format(GetLocalizedText("Hasta"), FiltroPendientesFirma.FechaHasta.Value.ToString("dd/MM/yyyy"))
                    });
                }

                if (FiltroPendientesFirma.Producto != null && FiltroPendientesFirma.Producto.Count == 1)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = GetLocalizedText("UnProductoTag"),
                        Value = FiltroPendientesFirma.Producto.First()
                    });
                }

                if (FiltroPendientesFirma.Producto != null && FiltroPendientesFirma.Producto.Count > 1)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = GetLocalizedText("VariosProductosTag"),
                        Value = string.Format(GetLocalizedText("VariosProductosSeleccionados"), FiltroPendientesFirma.Producto.Count.ToString())
                    });
                }

                if (FiltroPendientesFirma.Operacion != null && FiltroPendientesFirma.Operacion.Count == 1)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = GetLocalizedText("UnaOperacionTag"),
                        Value = FiltroPendientesFirma.Operacion.First()
                    });
                }

                if (FiltroPendientesFirma.Operacion != null && FiltroPendientesFirma.Operacion.Count > 1)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = GetLocalizedText("VariasOperacionesTag"),
                        Value = string.Format(GetLocalizedText("VariasOperacionesSeleccionadas"), FiltroPendientesFirma.Operacion.Count.ToString())
                    });
                }

                // An amount chip appears only when the parsed amount has a value, although the
                // chip shows the typed text. The signed-tab builder checks the text instead.
                if (FiltroPendientesFirma.ImporteDesdeAmount != null)
                {
                    if (FiltroPendientesFirma.ImporteDesdeAmount.Amount.HasValue)
                    {
                        etiquetas.Add(new KeyValueString()
                        {
                            Key = "ImporteDesde",
                            Value = string.Format(GetLocalizedText("Desde"), FiltroPendientesFirma.ImporteDesde)
                        });
                    }
                }

                if (FiltroPendientesFirma.ImporteHastaAmount != null)
                {
                    if (FiltroPendientesFirma.ImporteHastaAmount.Amount.HasValue)
                    {
                        etiquetas.Add(new KeyValueString()
                        {
                            Key = "ImporteHasta",
                            Value = string.Format(GetLocalizedText("Hasta"), FiltroPendientesFirma.ImporteHasta)
                        });
                    }

                }

                if (FiltroPendientesFirma.UsuarioCreador != null && FiltroPendientesFirma.UsuarioCreador.Count == 1)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = GetLocalizedText("UnUsuarioCreadorTag"),
                        Value = FiltroPendientesFirma.UsuarioCreador.First()
                    });
                }

                if (FiltroPendientesFirma.UsuarioCreador != null && FiltroPendientesFirma.UsuarioCreador.Count > 1)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = GetLocalizedText("VariosUsuariosCreadoresTag"),
                        Value = string.Format(GetLocalizedText("VariosUsuariosCreadoresSeleccionados"), FiltroPendientesFirma.UsuarioCreador.Count.ToString())
                    });
                }

                if (FiltroPendientesFirma.FechaCaducidad != null && FiltroPendientesFirma.FechaCaducidad.Count == 1)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = GetLocalizedText("UnaFechaCaducidadTag"),
                        Value = FiltroPendientesFirma.FechaCaducidad.First()
                    });
                }

                if (FiltroPendientesFirma.FechaCaducidad != null && FiltroPendientesFirma.FechaCaducidad.Count > 1)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = GetLocalizedText("VariasFechasCaducidadTag"),
                        Value = string.Format(GetLocalizedText("VariasFechasCaducidadSeleccionadas"), FiltroPendientesFirma.FechaCaducidad.Count.ToString())
                    });
                }

                // No criteria gives null rather than an empty collection, which
                // FiltrarOperacionesPendientesFirma reads as "show everything".
                if (etiquetas.Count > 0)
                {
                    FiltrosAplicadosPendientesFirma = new ObservableCollection<KeyValueString>(etiquetas);
                }
                else
                {
                    FiltrosAplicadosPendientesFirma = null;
                }
            }
            else
            {
                FiltrosAplicadosPendientesFirma = null;
            }


            // On Android the change is raised again explicitly, even when the setter has already
            // raised it.
            if (App.IsAndroid())
            {
                this.RaisePropertyChanged("FiltrosAplicadosPendientesFirma");
            }
        }


        IMvxCommand _eliminarFiltroFirmadasCommand;
        /// <summary>
        /// Removes one signed-filter chip. It is built the same way as the pending removal command,
        /// with an untyped MvxCommand around an async lambda.
        /// </summary>
        public IMvxCommand EliminarFiltroFirmadasCommand =>
            _eliminarFiltroFirmadasCommand ??
            (_eliminarFiltroFirmadasCommand = new MvxCommand<KeyValueString>(
                async (KeyValueString filtro) => await ExecuteEliminarFiltroFirmadasCommand(filtro),
                (KeyValueString filtro) => CanExecuteEliminarFiltroFirmadasCommand(filtro)));

        async Task ExecuteEliminarFiltroFirmadasCommand(KeyValueString filtro)
        {
            try
            {
                IsBusy = true;
                await Task.Delay(1000);

                // The same fixed keys and amount handling as on the pending tab apply here; the
                // change takes effect through a new server request instead of in-memory filtering.
                switch (filtro.Key)
                {
                    case "FechaDesde":
                        FiltroFirmadas.FechaDesde = null;
                        break;
                    case "FechaHasta":
                        FiltroFirmadas.FechaHasta = null;
                        break;
                    case "ImporteDesde":
                        FiltroFirmadas.ImporteDesde = string.Empty;
                        FiltroFirmadas.ImporteDesdeAmount = null;
                        break;
                    case "ImporteHasta":
                        FiltroFirmadas.ImporteHasta = string.Empty;
                        FiltroFirmadas.ImporteHastaAmount = null;
                        break;
                    default:
                        break;
                }

                if (filtro.Key == GetLocalizedText("UnProductoTag") || filtro.Key == GetLocalizedText("VariosProductosTag"))
                {
                    FiltroFirmadas.Producto = null;
                }

                if (filtro.Key == GetLocalizedText("UnaOperacionTag") || filtro.Key == GetLocalizedText("VariasOperacionesTag"))
                {
                    FiltroFirmadas.Operacion = null;
                }

                if (filtro.Key == GetLocalizedText("UnUsuarioCreadorTag") || filtro.Key == GetLocalizedText("VariosUsuariosCreadoresTag"))
                {
                    FiltroFirmadas.UsuarioCreador = null;
                }

                // Signature state is a criterion only on the signed tab. Its chips use the
                // UnEstadoFirmaTag or VariosEstadosFirmaTag resources.
                if (filtro.Key == GetLocalizedText("UnEstadoFirmaTag") || filtro.Key == GetLocalizedText("VariosEstadosFirmaTag"))
                {
                    FiltroFirmadas.EstadoOperacion = null;
                }

                // The chips are cleared, and LoadOperacionesFirmadas rebuilds them from the
                // trimmed filter before it returns, then reloads from page 0.
                FiltrosAplicadosFirmadas = null;
                await LoadOperacionesFirmadas();
            }
            catch (Exception ex)
            {

                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Removal is allowed only while the signed filter reports Activo.
        /// </summary>
        bool CanExecuteEliminarFiltroFirmadasCommand(KeyValueString filtro)
        {
            return FiltroFirmadasActivo;
        }

        MultiFirmaFiltroItemViewModel _filtroFirmadas;
        /// <summary>
        /// Signed-tab filter. Initialize gives it a default 180-day date range, and
        /// GetRequestOperacionesFirmadas turns it into the server request.
        /// </summary>
        public MultiFirmaFiltroItemViewModel FiltroFirmadas
        {
            get => _filtroFirmadas;
            set
            {
                SetProperty(ref _filtroFirmadas, value);
                RaisePropertyChanged("FiltroFirmadasActivo");
                EliminarFiltroFirmadasCommand.RaiseCanExecuteChanged();
            }
        }

        public bool FiltroFirmadasActivo => FiltroFirmadas != null && FiltroFirmadas.Activo;

        ObservableCollection<KeyValueString> _filtrosAplicadosFirmadas;
        /// <summary>
        /// Chips for the signed filter, or null when none apply.
        /// </summary>
        public ObservableCollection<KeyValueString> FiltrosAplicadosFirmadas
        {
            get => _filtrosAplicadosFirmadas;
            set => SetProperty(ref _filtrosAplicadosFirmadas, value);
        }

        /// <summary>
        /// Builds the signed-filter chips in the same shape as the pending ones. Amount chips
        /// depend on non-empty text, and a single state chip shows the first state's ToString.
        /// </summary>
        void CargarEtiquetasFiltroFirmadas()
        {
            if (FiltroFirmadas != null)
            {
                var etiquetas = new List<KeyValueString>();

                if (FiltroFirmadas.FechaDesde.HasValue)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = "FechaDesde",
                        Value = string.Format(GetLocalizedText("Desde"), FiltroFirmadas.FechaDesde.Value.ToString("dd/MM/yyyy"))
                    });
                }

                if (FiltroFirmadas.FechaHasta.HasValue)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = "FechaHasta",
                        Value = string.Format(GetLocalizedText("Hasta"), FiltroFirmadas.FechaHasta.Value.ToString("dd/MM/yyyy"))
                    });
                }

                if (FiltroFirmadas.Producto != null && FiltroFirmadas.Producto.Count == 1)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = GetLocalizedText("UnProductoTag"),
                        Value = FiltroFirmadas.Producto.First()
                    });
                }

                if (FiltroFirmadas.Producto != null && FiltroFirmadas.Producto.Count > 1)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = GetLocalizedText("VariosProductosTag"),
                        Value = string.Format(GetLocalizedText("VariosProductosSeleccionados"), FiltroFirmadas.Producto.Count.ToString())
                    });
                }

                if (FiltroFirmadas.Operacion != null && FiltroFirmadas.Operacion.Count == 1)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = GetLocalizedText("UnaOperacionTag"),
                        Value = FiltroFirmadas.Operacion.First()
                    });
                }

                if (FiltroFirmadas.Operacion != null && FiltroFirmadas.Operacion.Count > 1)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = GetLocalizedText("VariasOperacionesTag"),
                        Value = string.Format(GetLocalizedText("VariasOperacionesSeleccionadas"), FiltroFirmadas.Operacion.Count.ToString())
                    });
                }

                if (!string.IsNullOrEmpty(FiltroFirmadas.ImporteDesde))
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = "ImporteDesde",
                        Value = string.Format(GetLocalizedText("Desde"), FiltroFirmadas.ImporteDesde)
                    });
                }

                if (!string.IsNullOrEmpty(FiltroFirmadas.ImporteHasta))
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = "ImporteHasta",
                        Value = string.Format(GetLocalizedText("Hasta"), FiltroFirmadas.ImporteHasta)
                    });
                }

                if (FiltroFirmadas.UsuarioCreador != null && FiltroFirmadas.UsuarioCreador.Count == 1)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = GetLocalizedText("UnUsuarioCreadorTag"),
                        Value = FiltroFirmadas.UsuarioCreador.First()
                    });
                }

                if (FiltroFirmadas.UsuarioCreador != null && FiltroFirmadas.UsuarioCreador.Count > 1)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = GetLocalizedText("VariosUsuariosCreadoresTag"),
                        Value = string.Format(GetLocalizedText("VariosUsuariosCreadoresSeleccionados"), FiltroFirmadas.UsuarioCreador.Count.ToString())
                    });
                }

                if (FiltroFirmadas.EstadoOperacion != null && FiltroFirmadas.EstadoOperacion.Count == 1)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = GetLocalizedText("UnEstadoFirmaTag"),
                        Value = FiltroFirmadas.EstadoOperacion.First().ToString()
                    });
                }

                if (FiltroFirmadas.EstadoOperacion != null && FiltroFirmadas.EstadoOperacion.Count > 1)
                {
                    etiquetas.Add(new KeyValueString()
                    {
                        Key = GetLocalizedText("VariosEstadosFirmaTag"),
                        Value = string.Format(GetLocalizedText("VariosEstadosFirmaSeleccionados"), FiltroFirmadas.EstadoOperacion.Count.ToString())
                    });
                }

                // When at least one criterion is set, which includes the default date range, the
                // chip list is non-null.
                if (etiquetas.Count > 0)
                {
                    FiltrosAplicadosFirmadas = new ObservableCollection<KeyValueString>(etiquetas);
                }
                else
                {
                    FiltrosAplicadosFirmadas = null;
                }
            }
            else
            {
                FiltrosAplicadosFirmadas = null;
            }


            if (App.IsAndroid())
            {
                this.RaisePropertyChanged("FiltrosAplicadosFirmadas");
            }
        }
        #endregion

        /// <summary>
        /// Loads everything the screen needs, one step after another. Any exception stops the
        /// remaining loads and goes to the error handler with true as the second argument.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The pending tab is selected by default, so a filter opened before any tab change
                // applies to pending operations.
                TabOperacionesPendientesFirmaSeleccionada = true;

                // The default signed filter spans the last 180 days up to now. It is set only when
                // no filter exists yet, so an existing filter survives a second Initialize.
                if (FiltroFirmadas == null)
                {
                    FiltroFirmadas = new MultiFirmaFiltroItemViewModel()
                    {
                        FechaDesde = DateTime.Now.AddDays(-180),
                        FechaHasta = DateTime.Now
                    };
                }
                // Must finish before the load calls, because mapping and the request builder walk
                // this catalogue to attach titles and type codes.
                _tiposOperaciones = await IoCProvider.Resolve<IMultifirmaManager>().GetFiltrosUsuario();
                if (_tiposOperaciones.Usuarios != null && _tiposOperaciones.Usuarios.Count() > 0)
                {
                    // Creator names are made distinct, so a name repeated among users appears once
                    // in the filter choices.
                    _usuariosCreadoresFiltro = _tiposOperaciones.Usuarios.Select(f => f.Nombre).ToList().Distinct().ToList();
                }

         

                // Counters first, then the full pending list, then the first signed page. The
                // signed page is fetched with the default filter set above.
                await LoadContadores();
                await LoadOperacionesPendientesFirma();
                await LoadOperacionesFirmadas();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Collects the Nici of every holder of the current contract and asks for signature
        /// counters for those holders. Results are written as strings to the two counter
        /// properties.
        /// </summary>
        async Task LoadContadores()
        {
            var _contractManager = IoCProvider.Resolve<IContratosManager>();
            var _multifirmaManager = IoCProvider.Resolve<IMultifirmaManager>();

            // Uses the contract in progress on the current user, so App.Usuario must be set before
            // this screen initializes.
            GetTitularesContratoResponse titularesContratoResult = await _contractManager.GetTitularesContrato(App.Usuario.ContratoEnCurso);
            if (titularesContratoResult != null)
            {
                List<string> titulares = new List<string>();

                foreach (var titular in titularesContratoResult.Titulares)
                {
                    titulares.Add(titular.Nici);
                }

                var countersPromise = await _multifirmaManager.GetContadores(new GetContadoresRequest()
                {
                    Titulares = titulares
                });

                if (countersPromise != null)
                {
                    NumOperacionesFirmar = countersPromise.OperacionesUsuario.ToString();
                    NumOperacionesFirmarOtroUsuario = countersPromise.OperacionesAjenasUsuario.ToString();
                }
            }
        }

        /// <summary>
        /// Fetches all pending operations at once; the pending tab uses no paging. A non-empty
        /// result becomes both the initial list and the visible list.
        /// </summary>
        async Task LoadOperacionesPendientesFirma()
        {
            var _multifirmaManager = IoCProvider.Resolve<IMultifirmaManager>();

            var _operacionesPendientesFirmaResult = await _multifirmaManager.GetOperacionesPendientesMultifirma();

            if (_operacionesPendientesFirmaResult != null && _operacionesPendientesFirmaResult.Operaciones != null && _operacionesPendientesFirmaResult.Operaciones.Any())
            {
                _operacionesPendientesFirmaIniciales = await MappingOperacionesPendientesFirma(_operacionesPendientesFirmaResult.Operaciones);
                OperacionesPendientesFirma = _operacionesPendientesFirmaIniciales;
            }
            else
            {
                // Only the empty case sets this flag here. With data, the flag keeps its previous
                // value until a filtering pass updates it.
                NoDataOperacionesPendientesFirma = true;
            }
        }

        /// <summary>
        /// Maps each pending DTO to an item view model. It copies fields, attaches the shared
        /// commands and localized texts, looks up title and subtitle in the catalogue, and builds
        /// the expiry label, the red flag and the amount display.
        /// </summary>
        async Task<List<FirmasPendientesItemViewModel>> MappingOperacionesPendientesFirma(IEnumerable<OperacionPendienteDto> operaciones)
        {
            List<FirmasPendientesItemViewModel> result = new List<FirmasPendientesItemViewModel>();

            foreach (var item in operaciones)
            {
                // The creation date label uses "dd MMM", strips dots and upper-cases the result.
                // Example: a month abbreviation written with a trailing dot in the current culture
                // loses the dot.
                var _firmaPendiente = new FirmasPendientesItemViewModel()
                {
                    UsuarioCreador = item.Usuario,
                    IdOperacion = item.OperacionId,
                    FechaCreacion = item.FechaOperacion,
                    FechaCreacionStr = item.FechaOperacion.ToString("dd MMM").Replace(".", "").ToUpper(),
                    FechaCaducidad = item.FechaCaducidad,
                    TipoOperacion = item.TipoOperacion,
                    Ordenante = item.Ordenante,
                    Origen = item.ProductoOrigen,
                    Destino = item.ProductoDestino,
                    NombreBeneficiario = item.NombreBeneficiario,
                    ConceptoStr = GetLocalizedText("Concepto"),
                    Importe = item.Importe,
                    Moneda = item.Moneda,
                    NumCuenta = item.ProductoOrigen,
                    MasInfoMenuStr = GetLocalizedText("MasInfo"),
                    BorrarMenuStr = GetLocalizedText("Borrar"),
                    FirmarMenuStr = GetLocalizedText("Firmar"),
                    FirmarIndividualCommand = FirmarIndividualCommand,
                    MasInfoCommand = MasInfoPendientesCommand,
                    BorrarOperacionCommand = BorrarOperacionCommand,
                    HoraCaducidadBalloonStr = GetLocalizedText("HoraCaducidadBalloon"),
                    MostrarMenuCommand = MostrarMenuPendienteFirmaCommand,
                    MostrarMenuVisible = false,
                    EsUsuarioPendienteFirma = item.EsUsuarioPendienteFirma
                };

                // The masked account shows the last four characters of ProductoOrigen inside a
                // localized format. A non-empty ProductoOrigen must therefore have at least four
                // characters.
                _firmaPendiente.NumCuentaOfuscado = !string.IsNullOrEmpty(item.ProductoOrigen) ? string.Format(GetLocalizedText("NumCuentaOfuscado"), item.ProductoOrigen.Substring(item.ProductoOrigen.Length - 4)) : string.Empty;
                // The status text depends on whether the operation is pending the current user or
                // another user. The nested assignments store the same value the outer assignment
                // does.
                _firmaPendiente.EsUsuarioPendienteFirmaStr = _firmaPendiente.EsUsuarioPendienteFirma ? _firmaPendiente.EsUsuarioPendienteFirmaStr = GetLocalizedText("PendienteFirma") : _firmaPendiente.EsUsuarioPendienteFirmaStr = GetLocalizedText("PendienteFirmaOtroUsuario");
                // An empty or null concept is shown as "-".
                _firmaPendiente.Concepto = !string.IsNullOrEmpty(item.Concepto) ? item.Concepto : "-";

                // Finds the catalogue entry whose type code matches the operation. The break
                // leaves only the innermost loop, so when a code appears under several subtitles
                // the last match wins, and when nothing matches, Titulo and Subtitulo stay null.
                if (_tiposOperaciones != null)
                {
                    foreach (var operacion in _tiposOperaciones.Operaciones)
                    {
                        foreach (var subtitulo in operacion.Subtitulos)
                        {
                            foreach (var tipoOperacion in subtitulo.TiposOperacion)
                            {
                                if (item.TipoOperacion == tipoOperacion.Tipo)
                                {
                                    _firmaPendiente.Titulo = operacion.Titulo;
                                    _firmaPendiente.Subtitulo = subtitulo.Subtitulo;
                                    _firmaPendiente.TituloSubtitulo = string.Join(", ", operacion.Titulo, subtitulo.Subtitulo);
                                    // Whether the delete option is allowed comes from the matched
                                    // catalogue type and defaults when no type matches.
                                    _firmaPendiente.PermiteBorrar = tipoOperacion.PermiteBorrar;
                                    break;
                                }
                            }
                        }
                    }
                }

                if (_firmaPendiente.FechaCaducidad != null)
                {
                    DateTime _fechaHoy = DateTime.Today;

                    if (_firmaPendiente.FechaCaducidad != null)
                    {
                        // Expiry is turned into local time unless it already is. A value with
                        // Unspecified kind is treated as UTC by ToLocalTime.
                        if (_firmaPendiente.FechaCaducidad.Value.Kind != DateTimeKind.Local)
                        {
                            _firmaPendiente.FechaCaducidad = _firmaPendiente.FechaCaducidad.Value.ToLocalTime();
                        }
                    }
                    // Days are counted between calendar dates, ignoring the time of day. Example:
                    // on the 10th, an expiry on the 12th at 09:00 gives 2 and the "Vence" format
                    // with 2; on the 10th itself it gives 0 and shows the time as HH:mm.
                    TimeSpan _diferencia = _firmaPendiente.FechaCaducidad.Value.Date - _fechaHoy.Date;
                    int numeroDias = _diferencia.Days;
                    switch (numeroDias)
                    {
                        case 0:
                            _firmaPendiente.FechaCaducidadStr = string.Format(GetLocalizedText("VenceHoy"), _firmaPendiente.FechaCaducidad.Value.ToString("HH:mm"));
                            break;
                        case 1:
                            _firmaPendiente.FechaCaducidadStr = GetLocalizedText("Vence1");
                            break;
                        default:
                            if (numeroDias > 1)
                            {
                                _firmaPendiente.FechaCaducidadStr = string.Format(GetLocalizedText("Vence"), numeroDias);
                            }
                            else
                            {
                                // Dates already past produce a negative count and an empty label.
                                _firmaPendiente.FechaCaducidadStr = string.Empty;
                            }
                            break;
                    }


                    var _multifirmaManager = IoCProvider.Resolve<IMultifirmaManager>();
                    // Whether the expiry is highlighted is decided by the manager from the
                    // operation type and the local expiry date.
                    _firmaPendiente.EsFechaCaducidadRoja = _multifirmaManager.EsFechaCaducidadRoja(_firmaPendiente.TipoOperacion, _firmaPendiente.FechaCaducidad);
                }
                else
                {
                    _firmaPendiente.FechaCaducidadStr = string.Empty;
                    _firmaPendiente.EsFechaCaducidadRoja = false;
                }

                // A positive amount is normally shown with a currency symbol. Operations under
                // these exact catalogue title or subtitle texts show the account instead, so a
                // catalogue text that differs by even one character changes the branch.
                if (item.Importe != null && item.Importe > 0)
                {
                    if (_firmaPendiente.Titulo == "Cheques y pagarés" || _firmaPendiente.Titulo == "Certificados" || _firmaPendiente.Titulo == "Confirming Proveedores" || _firmaPendiente.Subtitulo == "Anular recompra facturas")
                    {
                        _firmaPendiente.NumCuentaVisible = true;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(item.Moneda))
                        {
                            // The currency list is requested once for each mapped item that has a
                            // currency, inside the loop.
                            var monedas = await IoCProvider.Resolve<IUtilsManager>().ObtenerMonedas();

                            if (monedas != null && monedas.Any())
                            {
                                // The symbol comes from the currency whose ISO code matches. With
                                // no match, or with an empty list, the currency code itself is
                                // used as the symbol.
                                _firmaPendiente.SimboloMoneda = monedas.Where(m => m.CodigoIso == item.Moneda).FirstOrDefault()?.Simbolo ?? _firmaPendiente.Moneda;
                            }
                            else
                            {
                                _firmaPendiente.SimboloMoneda = _firmaPendiente.Moneda;
                            }

                            _firmaPendiente.ImporteAmount = new AmountViewModel(Convert.ToDouble(item.Importe), _firmaPendiente.SimboloMoneda);
                        }
                        else
                        {
                            _firmaPendiente.ImporteAmount = new AmountViewModel(Convert.ToDouble(item.Importe), _firmaPendiente.Moneda);
                        }

                        _firmaPendiente.NumCuentaVisible = false;
                    }
                }
                else
                {
                    // A null or zero amount hides the amount view and shows the account number
                    // instead.
                    _firmaPendiente.NumCuentaVisible = true;
                }

                result.Add(_firmaPendiente);
            }

            return result;
        }

        /// <summary>
        /// Fetches the first signed page for the current filter, replacing whatever was shown. Both
        /// the initial load and every signed-filter change call it.
        /// </summary>
        async Task LoadOperacionesFirmadas()
        {
            var _multifirmaManager = IoCProvider.Resolve<IMultifirmaManager>();

            // Resetting the page index here is what makes a later see-more ask for page 1 after a
            // filter change.
            _pagina = 0;
            var _resultOperacionesFirmadas = await _multifirmaManager.GetOperacionesFirmadasMultifirma(GetRequestOperacionesFirmadas());

            // The chips are rebuilt from FiltroFirmadas before the result is inspected, so they
            // stay in step with the filter even when nothing is returned.
            CargarEtiquetasFiltroFirmadas();

            if (_resultOperacionesFirmadas != null && _resultOperacionesFirmadas.Operaciones != null && _resultOperacionesFirmadas.Operaciones.Any())
            {
                var _operacionesMapeadas = await MappingOperacionesFirmadas(_resultOperacionesFirmadas.Operaciones);
                OperacionesFirmadas = new ObservableCollection<FirmasPendientesItemViewModel>(_operacionesMapeadas);
                VerMasOperacionesFirmadas = _resultOperacionesFirmadas.VerMas;

                // The filter choice lists are filled from the whole catalogue only on a non-empty
                // result. Until a load returns data, the signed filter screen gets empty product
                // and operation lists.
                if (_tiposOperaciones != null)
                {
                    foreach (var operacion in _tiposOperaciones.Operaciones)
                    {
                        if (!_titulosFirmadasFiltro.Contains(operacion.Titulo))
                        {
                            _titulosFirmadasFiltro.Add(operacion.Titulo);
                        }

                        foreach (var subtitulo in operacion.Subtitulos)
                        {
                            if (!_subtitulosFirmadasFiltro.Contains(subtitulo.Subtitulo))
                            {
                                _subtitulosFirmadasFiltro.Add(subtitulo.Subtitulo);
                            }
                        }
                    }
                }

                NoDataOperacionesFirmadas = false;

            }
            else
            {
                // An empty or null result clears the list and the see-more flag and shows the
                // empty state.
                OperacionesFirmadas = new ObservableCollection<FirmasPendientesItemViewModel>();
                VerMasOperacionesFirmadas = false;
                NoDataOperacionesFirmadas = true;
            }
        }

        /// <summary>
        /// Translates FiltroFirmadas into a server request. Missing dates fall back to the last 180
        /// days up to now. Chosen titles and subtitles become catalogue type codes, and the current
        /// page index and size are always added.
        /// </summary>
        GetOperacionesFirmadasRequest GetRequestOperacionesFirmadas()
        {
            GetOperacionesFirmadasRequest _request = new GetOperacionesFirmadasRequest();

            if (FiltroFirmadas != null)
            {
                if (FiltroFirmadas.FechaDesde != null)
                {
                    _request.FechaDesde = FiltroFirmadas.FechaDesde.Value;
                }
                else
                {
                    _request.FechaDesde = DateTime.Now.AddDays(-180);
                }

                if (FiltroFirmadas.FechaHasta != null)
                {
                    _request.FechaHasta = FiltroFirmadas.FechaHasta.Value;
                }
                else
                {
                    _request.FechaHasta = DateTime.Now;
                }

                // Type codes gathered from both titles and subtitles are merged without
                // duplicates. Example: title "X" with subtitles A (t1, t2) and B (t3), plus
                // subtitle "A", gives [t1, t2, t3].
                var _tipoOperaciones = new List<string>();
                if (FiltroFirmadas.Producto != null && FiltroFirmadas.Producto.Count > 0)
                {
                    foreach (var producto in FiltroFirmadas.Producto)
                    {
                        foreach (var operacion in _tiposOperaciones.Operaciones)
                        {
                            if (operacion.Titulo == producto)
                            {
                                foreach (var subtitulo in operacion.Subtitulos)
                                {
                                    foreach (var tipoOperacion in subtitulo.TiposOperacion)
                                    {
                                        if (!_tipoOperaciones.Contains(tipoOperacion.Tipo))
                                        {
                                            _tipoOperaciones.Add(tipoOperacion.Tipo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (FiltroFirmadas.Operacion != null && FiltroFirmadas.Operacion.Count > 0)
                {
                    foreach (var operacion in FiltroFirmadas.Operacion)
                    {
                        foreach (var oper in _tiposOperaciones.Operaciones)
                        {
                            foreach (var subtitulo in oper.Subtitulos)
                            {
                                if (subtitulo.Subtitulo == operacion)
                                {
                                    foreach (var tipoOperacion in subtitulo.TiposOperacion)
                                    {
                                        if (!_tipoOperaciones.Contains(tipoOperacion.Tipo))
                                        {
                                            _tipoOperaciones.Add(tipoOperacion.Tipo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // With no codes collected, TipoOperacion is null, so the request carries no type
                // criterion rather than an empty one.
                if (_tipoOperaciones != null && _tipoOperaciones.Any())
                {
                    _request.TipoOperacion = _tipoOperaciones;
                }
                else
                {
                    _request.TipoOperacion = null;
                }

                // The non-empty amount text decides whether the bound applies, and the value sent
                // is the parsed AmountValue.
                if (!string.IsNullOrEmpty(FiltroFirmadas.ImporteDesde))
                {
                    _request.ImporteDesde = (decimal?)FiltroFirmadas.ImporteDesdeAmount.AmountValue;
                }

                if (!string.IsNullOrEmpty(FiltroFirmadas.ImporteHasta))
                {
                    _request.ImporteHasta = (decimal?)FiltroFirmadas.ImporteHastaAmount.AmountValue;
                }

                if (FiltroFirmadas.UsuarioCreador != null && FiltroFirmadas.UsuarioCreador.Count > 0)
                {
                    _request.UsuarioCreador = FiltroFirmadas.UsuarioCreador;
                }

                if (FiltroFirmadas.EstadoOperacion != null && FiltroFirmadas.EstadoOperacion.Count > 0)
                {
                    _request.EstadosFirmaOperacion = FiltroFirmadas.EstadoOperacion;
                }
            }
            else
            {
                // Without a filter, only the default 180-day window is sent.
                _request.FechaDesde = DateTime.Now.AddDays(-180);
                _request.FechaHasta = DateTime.Now;
            }

            _request.NumeroPagina = _pagina;
            _request.TamanoPagina = _tamanoPagina;

            return _request;
        }

        /// <summary>
        /// Maps signed DTOs much like the pending mapping, but without the creator, the delete
        /// permission and the expiry label. The signature state text and its red flag come from the
        /// manager.
        /// </summary>
        async Task<List<FirmasPendientesItemViewModel>> MappingOperacionesFirmadas(IEnumerable<OperacionFirmaBaseDto> operaciones)
        {
            List<FirmasPendientesItemViewModel> result = new List<FirmasPendientesItemViewModel>();

            foreach (var item in operaciones)
            {
                var _firmaPendiente = new FirmasPendientesItemViewModel()
                {
                    IdOperacion = item.OperacionId,
                    FechaCreacion = item.FechaOperacion,
                    FechaCreacionStr = item.FechaOperacion.ToString("dd MMM").Replace(".", "").ToUpper(),

                    FechaCaducidad = item.FechaCaducidad,
                    TipoOperacion = item.TipoOperacion,
                    Ordenante = item.Ordenante,
                    Origen = item.ProductoOrigen,
                    Destino = item.ProductoDestino,
                    NombreBeneficiario = item.NombreBeneficiario,
                    Importe = item.Importe,
                    Moneda = item.Moneda,
                    NumCuenta = item.ProductoOrigen,
                    ConceptoStr = GetLocalizedText("Concepto"),
                    EstadoFirma = item.EstadoFirma.ToString(),
                    EsUsuarioPendienteFirma = item.EsUsuarioPendienteFirma,
                    MasInfoMenuStr = GetLocalizedText("MasInfo"),
                    BorrarMenuStr = GetLocalizedText("Borrar"),
                    FirmarMenuStr = GetLocalizedText("Firmar"),
                    FirmarIndividualCommand = FirmarIndividualCommand,
                    MasInfoCommand = MasInfoFirmadasCommand,
                    BorrarOperacionCommand = BorrarOperacionCommand,
                    MostrarMenuCommand = MostrarMenuFirmadasCommand,
                    MostrarMenuVisible = false,
                };

                _firmaPendiente.NumCuentaOfuscado = !string.IsNullOrEmpty(item.ProductoOrigen) ? string.Format(GetLocalizedText("NumCuentaOfuscado"), item.ProductoOrigen.Substring(item.ProductoOrigen.Length - 4)) : string.Empty;
                _firmaPendiente.Concepto = !string.IsNullOrEmpty(item.Concepto) ? item.Concepto : "-";


                if (_tiposOperaciones != null)
                {
                    foreach (var operacion in _tiposOperaciones.Operaciones)
                    {
                        foreach (var subtitulo in operacion.Subtitulos)
                        {
                            foreach (var tipoOperacion in subtitulo.TiposOperacion)
                            {
                                // Same catalogue lookup as for pending operations: the last match
                                // wins, and with no match the title fields stay null.
                                if (item.TipoOperacion == tipoOperacion.Tipo)
                                {
                                    _firmaPendiente.Titulo = operacion.Titulo;
                                    _firmaPendiente.Subtitulo = subtitulo.Subtitulo;
                                    _firmaPendiente.TituloSubtitulo = string.Join(", ", operacion.Titulo, subtitulo.Subtitulo);
                                    break;
                                }
                            }
                        }
                    }
                }

                if (item.Importe != null && item.Importe > 0)
                {
                    // The same title and subtitle texts as in the pending mapping pick the account
                    // display over the amount.
                    if (_firmaPendiente.Titulo == "Cheques y pagarés" || _firmaPendiente.Titulo == "Certificados" || _firmaPendiente.Titulo == "Confirming Proveedores" || _firmaPendiente.Subtitulo == "Anular recompra facturas")
                    {
                        _firmaPendiente.NumCuentaVisible = true;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(item.Moneda))
                        {
                            var monedas = await IoCProvider.Resolve<IUtilsManager>().ObtenerMonedas();

                            if (monedas != null && monedas.Any())
                            {
                                _firmaPendiente.SimboloMoneda = monedas.Where(m => m.CodigoIso == item.Moneda).FirstOrDefault()?.Simbolo ?? _firmaPendiente.Moneda;
                            }
                            else
                            {
                                _firmaPendiente.SimboloMoneda = _firmaPendiente.Moneda;
                            }

                            _firmaPendiente.ImporteAmount = new AmountViewModel(Convert.ToDouble(item.Importe), _firmaPendiente.SimboloMoneda);
                        }
                        else
                        {
                            _firmaPendiente.ImporteAmount = new AmountViewModel(Convert.ToDouble(item.Importe), _firmaPendiente.Moneda);
                        }
                        _firmaPendiente.NumCuentaVisible = false;
                    }
                }
                else
                {
                    _firmaPendiente.NumCuentaVisible = true;
                }

                var _multifirmaManager = IoCProvider.Resolve<IMultifirmaManager>();
                // The manager works out the state from the mapped item, so the item must be
                // complete at this point.
                string estado = await _multifirmaManager.ObtenerEstadoOperacionFirmada(_firmaPendiente);

                _firmaPendiente.EsEstadoFirmaRojo = _multifirmaManager.EsEstadoOperacionFirmadaRojo(_firmaPendiente.TipoOperacion, estado);
                // Inserts a space before every uppercase letter that directly follows a word
                // character. Example: "PendienteFirma" becomes "Pendiente Firma", while a leading
                // capital is left alone.
                _firmaPendiente.EstadoFirma = Regex.Replace(estado, @"(\B[A-Z])", " $1");
                result.Add(_firmaPendiente);
            }

            return result;
        }

        /// <summary>
        /// Back navigation replaces the default with a presentation change to the root view,
        /// passing false in the hint.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
    }
}
