/*
 * Drives a loan screen: initialization fetches the user's loan products, maps them into carousel
 * items and, when the navigation arguments name a loan present in the carousel, selects it; with
 * no loans it alerts and closes. Selecting a loan cancels pending API calls, clears the previous
 * loan's filters and lists, then loads its grouped movements, amortization schedule and, if
 * operable, its operations, skipping all loading for ITS loans. Date filters narrow an unfiltered
 * copy of the movements into the bound list. Two mutually exclusive tab flags pick which
 * empty-list message NoDataStr shows, and operation links open amortization or cancellation
 * screens.
 */
using MvvmCross.Commands;
using TorteZa.Core.ViewModels.Prestamos.Parcial;
using TorteZa.Core.Models;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MisProductos;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using TorteZa.Core.JaltatixManagers.Prestamos;
using System.Globalization;
using TorteZa.Core.Services;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Every bound property's setter goes through SetProperty, so the view is notified when it
    /// changes.
    /// </summary>
    public class PrestamosViewModel : BaseOperativesViewModel<PrestamosViewModelArgs>
    {
        /// <summary>
        /// Filter last returned by the filter screen for the selected loan; null until a filter is
        /// applied, and reset to null whenever another loan is selected.
        /// </summary>
        private PrestamosFiltroItemViewModel _filtroItem;
        /// <summary>
        /// Flow properties handed on to the partial amortization and cancellation screens; they
        /// default to an origin of "mis productos" when the caller passes none.
        /// </summary>
        private PropiedadesFlat _flat;
        /// <summary>
        /// Unfiltered grouped movements of the selected loan; ReloadMovimientos only reads from
        /// this copy, so removing a filter brings back rows that an earlier filter dropped.
        /// </summary>
        private ObservableCollection<ItemGroup<PrestamoMovimientoViewModel>> _movimientosOriginales;
        /// <summary>
        /// Separate from IsBusy: raised during initialization and also around each loan change, tab
        /// switch and filter action, while this class raises IsBusy only during Initialize.
        /// </summary>
        private bool _isLoadingGeneral;

        public PrestamosViewModel()
        {
        }

        public bool IsLoadingGeneral
        {
            get => _isLoadingGeneral;
            set => SetProperty(ref _isLoadingGeneral, value);
        }
        /// <summary>
        /// Runs the base initialization first, then the loading. Both busy flags are raised before
        /// the data is requested and lowered in finally, so a failure in LoadDatos, passed to
        /// HandleTalvotixError, still clears the loading state.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsLoadingGeneral = true;
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // When the arguments or their Flat are null, a new instance is built so later
                // navigation always has one to pass on.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat() { ProcessOrigin = "mis productos" };
                // Forces the movements tab, which also clears the amortizations flag through the
                // property setter.
                TabMovimientosSeleccionado = true;
                await LoadDatos();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsLoadingGeneral = false;
                IsBusy = false;
            }
        }
        /// <summary>
        /// Requests only loan products from the global position manager, fills the carousel and
        /// then decides which loan, if any, to show.
        /// </summary>
        private async Task LoadDatos()
        {
            var productos = await MvvmCross.Mvx.IoCProvider.Resolve<IPosicionGlobalManager>().ObtenerProductosPorTipo([PosicionGlobalTipoProducto.Financiacion.PRESTAMOS]);
            // A null at any level of the response gives a null list, which MappingPrestamos turns
            // into an empty carousel.
            MappingPrestamos(productos?.Financiacion?.Prestamos?.ToList());
            // A requested loan number is only honoured when it matches a carousel item; with an
            // empty carousel the user is told there are no loans and the screen closes.
            if (InputParameter?.Numero != null && PrestamosCarrusel != null && PrestamosCarrusel.Any())
            {
                // Numero is compared by equality with each carousel item; when none matches, no
                // loan is selected and the screen stays open with its lists empty.
                var prestamo = PrestamosCarrusel?.Where(p => p.Numero == InputParameter.Numero)?.FirstOrDefault();
                if (prestamo != null)
                {
                    // Awaited so initialization only finishes, and the busy flags only drop, after
                    // the chosen loan's data has loaded.
                    await ExecuteSeleccionarPrestamoCarruselCommand(prestamo);
                }
            }
            else if (PrestamosCarrusel == null || !PrestamosCarrusel.Any())
            {
                await _dialogService.AlertAsync("No dispone de préstamos", "", "Ok");
                await _navigationService.Close(this);
            }
        }

        /// <summary>
        /// Turns each loan DTO into a carousel item in response order. The carousel is replaced
        /// even when the response is null or empty, leaving an empty list rather than the previous
        /// one.
        /// </summary>
        private void MappingPrestamos(List<PosicionGlobalCuentaPerfiladaDto> responsePrestamos)
        {
            var listaprestamos = new List<PrestamoItemViewModel>();
            if (responsePrestamos != null && responsePrestamos.Any())
            {
                foreach (var prestamo in responsePrestamos)
                {
                    // A loan without Orden gets 0.
                    var orden = prestamo != null && prestamo.Orden.HasValue && prestamo.Orden.HasValue ? prestamo.Orden.Value : 0;
                    // Saldo and Limite are converted to double and shown in euros, NombreProducto
                    // also takes the Alias, and every card gets this view model's
                    // VerDetallePrestamoCommand, so all cards share one detail navigation.
                    var parseado = new PrestamoItemViewModel()
                    {
                        Alias = prestamo.Alias,
                        NombreProducto = prestamo.Alias,
                        Saldo = new AmountViewModel(Convert.ToDouble(prestamo.Saldo), "€"),
                        SaldoTitulo = GetLocalizedText("SaldoTitulo"),
                        Numero = prestamo.Numero,
                        Orden = orden,
                        Limite = new AmountViewModel(Convert.ToDouble(prestamo.Limite), "€"),
                        EsConsultable = prestamo.EsConsultable,
                        EsOperable = prestamo.EsOperable,
                        ClaseCuenta = prestamo.ClaseCuenta,
                        SubClaseCuenta = prestamo?.SubClaseCuenta,
                        SinInformacionSaldo = prestamo.SinInformacionSaldo,
                        Oculto = prestamo.Oculto,
                        VerDetallePrestamoCommand = VerDetallePrestamoCommand,
                        TipoPrestamo = prestamo.TipoPrestamo
                    };
                    listaprestamos.Add(parseado);
                }
            }

            PrestamosCarrusel = listaprestamos;
        }

        /// <summary>
        /// The loan's situation is fetched first because its formalization data gives the
        /// concession date used as the start of the movement query; movements and the amortization
        /// schedule are then requested together and awaited with WhenAll.
        /// </summary>
        private async Task GetMovimientosYAmortizaciones(PrestamoItemViewModel prestamo)
        {
            // obtener movimientos y amortizaciones del préstamo
            IConsultasPrestamosManager _prestamosManager = MvvmCross.Mvx.IoCProvider.Resolve<IConsultasPrestamosManager>();
            ObtenerSituacionPrestamoResponse situacionResponse = await _prestamosManager.ObtenerSituacionPrestamo(prestamo?.Numero);
            // Without a situation response neither list is requested, and only the no-data message
            // below is updated.
            if (situacionResponse != null)
            {
                // Started without awaiting so both requests run at the same time.
                Task<ConsultaMovimientosPrestamoResponse> movimientosResponseTask = _prestamosManager.ConsultaMovimientosPrestamo(new ConsultaMovimientosPrestamoRequest()
                {
                    Prestamo = PrestamoCarruselSeleccionado.Numero,
                    FechaDesde = situacionResponse.DatosFormalizacion.FechaConcesion.Value
                });
                Task<ConsultaCuadroAmortizacionPrestamoResponse> amortizacionPrestamoResponseTask = _prestamosManager.ConsultarCuadroAmortizacionPrestamo(prestamo.Numero);

                await Task.WhenAll(movimientosResponseTask, amortizacionPrestamoResponseTask);

                // Awaiting the finished tasks again only unwraps their results; WhenAll has
                // already surfaced any exception.
                var movimientosResponse = await movimientosResponseTask;
                var amortizacionPrestamoResponse = await amortizacionPrestamoResponseTask;

                // Lists are only replaced when the response has entries; the caller has already
                // cleared them, so an empty answer leaves them empty and the no-data message below.
                if (movimientosResponse?.Movimientos != null && movimientosResponse.Movimientos.Count() > 0)
                {
                    // The mapped groups become both the unfiltered copy and the shown list, so a
                    // later filter starts from everything loaded.
                    _movimientosOriginales = await MappingMovimientos(movimientosResponse.Movimientos);
                    Movimientos = _movimientosOriginales;
                }

                if (amortizacionPrestamoResponse?.Vencimientos != null && amortizacionPrestamoResponse.Vencimientos.Count() > 0)
                {
                    Amortizaciones = await MappingAmortizaciones(amortizacionPrestamoResponse.Vencimientos);
                }
            }
            // Only the message of the visible tab is set here; the other tab sets its own when it
            // is selected.
            if (TabMovimientosSeleccionado)
            {
                NoDataStr = Movimientos == null || !Movimientos.Any() ?
                       "Actualmente no dispones de ningún movimiento" : null;
            }
            else if (TabAmortizacionesSeleccionada)
            {
                NoDataStr = Amortizaciones == null || !Amortizaciones.Any() ?
                       "Actualmente no dispones de ninguna amortización" : null;
            }
        }

        /// <summary>
        /// Wraps each schedule entry in a view model with the euro symbol. Null or empty input
        /// returns null; a failure while mapping goes to HandleTalvotixError and whatever entries
        /// were mapped before it are returned.
        /// </summary>
        private async Task<List<PrestamoVencimientoViewModel>> MappingAmortizaciones(IEnumerable<Vencimientos> vencimientos)
        {
            List<PrestamoVencimientoViewModel> resultVencimientos = null;
            try
            {
                if (vencimientos != null && vencimientos.Any())
                {
                    resultVencimientos = new List<PrestamoVencimientoViewModel>();
                    foreach (var item in vencimientos)
                    {
                        var parsed = new PrestamoVencimientoViewModel(item, "€");
                        resultVencimientos.Add(parsed);
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            return resultVencimientos;
        }
        /// <summary>
        /// Wraps each movement, then groups them by operation date formatted in the current culture
        /// as day, short month and two-digit year, with dots removed and upper-cased. Each group
        /// becomes an ItemGroup with order 0 and that text as key; null or empty input, or any
        /// failure, returns null.
        /// </summary>
        private async Task<ObservableCollection<ItemGroup<PrestamoMovimientoViewModel>>> MappingMovimientos(IEnumerable<MovimientoPrestamoDto> movimientos)
        {
            ObservableCollection<ItemGroup<PrestamoMovimientoViewModel>> movimientosAgrupados = null;
            try
            {
                List<PrestamoMovimientoViewModel> listaMovimientos = null;
                if (movimientos != null && movimientos.Any())
                {
                    listaMovimientos = new List<PrestamoMovimientoViewModel>();
                    foreach (var item in movimientos)
                    {
                        var parsed = new PrestamoMovimientoViewModel(item);
                        listaMovimientos.Add(parsed);
                    }

                    ILocalizationService _localizationService = MvvmCross.Mvx.IoCProvider.Resolve<ILocalizationService>();
                    // The culture name comes from the localization service, so month abbreviations
                    // follow the culture it reports.
                    CultureInfo currentCulture = new CultureInfo(_localizationService.GetCurrentCulture());
                    // Movements on the same calendar day share one key and so one group; GroupBy
                    // keeps groups in the order their first movement appears, so groups follow the
                    // response order rather than being sorted.
                    var listaGrupo = listaMovimientos?.GroupBy(m => m.FechaOperacion.Value.ToString("dd MMM yy", currentCulture).Replace(".", "")
                    .ToUpper());
                    if (listaGrupo != null && listaGrupo.Any())
                    {
                        movimientosAgrupados =
                       new ObservableCollection<ItemGroup<PrestamoMovimientoViewModel>>(listaGrupo?.Select(m =>
                       new ItemGroup<PrestamoMovimientoViewModel>(0, m.Key, m.AsEnumerable())));
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

            return movimientosAgrupados;
        }




        private IList<PrestamoItemViewModel> _PrestamosCarrusel;
        /// <summary>
        /// Replaced whole by MappingPrestamos on each load.
        /// </summary>
        public IList<PrestamoItemViewModel> PrestamosCarrusel
        {
            get => _PrestamosCarrusel;
            set => SetProperty(ref _PrestamosCarrusel, value);
        }

        private PrestamoItemViewModel _PrestamoCarruselSeleccionado;
        /// <summary>
        /// Compared by reference when a loan is selected, so choosing the same item again does
        /// nothing.
        /// </summary>
        public PrestamoItemViewModel PrestamoCarruselSeleccionado
        {
            get => _PrestamoCarruselSeleccionado;
            set => SetProperty(ref _PrestamoCarruselSeleccionado, value);
        }

        IMvxAsyncCommand<PrestamoItemViewModel> _seleccionarPrestamoCarruselCommand;
        /// <summary>
        /// Created on first access and cached, so the view always binds to the same instance; its
        /// can-execute check always returns true.
        /// </summary>
        public IMvxAsyncCommand<PrestamoItemViewModel> SeleccionarPrestamoCarruselCommand => _seleccionarPrestamoCarruselCommand ?? (
            _seleccionarPrestamoCarruselCommand = new MvxAsyncCommand<PrestamoItemViewModel>(
                async (prestamo) => await ExecuteSeleccionarPrestamoCarruselCommand(prestamo),
                (prestamo) => CanExecuteSeleccionarPrestamoCarruselCommand()));
        /// <summary>
        /// Loads everything for a newly chosen loan. Pending API calls are cancelled and a new
        /// token is read, which is checked after the messages are set and again after loading; a
        /// cancellation is thrown as an exception and handled in the catch like any other error.
        /// </summary>
        private async Task ExecuteSeleccionarPrestamoCarruselCommand(PrestamoItemViewModel prestamo)
        {
            try
            {
                // Reference comparison: reselecting the current item skips every step, including
                // the cancellation.
                if (PrestamoCarruselSeleccionado != prestamo)
                {
                    ApiSettings.CancelApiCalls();
                    _cancellationToken = ApiSettings.CancelTokenSource.Token;
                    IsLoadingGeneral = true;
                    TabMovimientosSeleccionado = true;
                    PrestamoCarruselSeleccionado = prestamo;
                    // ITS loans get localized explanatory texts instead of lists and skip all data
                    // loading below.
                    EsPrestamoIts = prestamo.TipoPrestamo == TipoPrestamo.ITS;
                    // Filters belong to one loan, so they and the loaded lists are cleared before
                    // the new loan's data arrives; the movements a filter reads start empty.
                    FiltrosAplicados = null;
                    _filtroItem = null;
                    Movimientos = null;
                    _movimientosOriginales = new();
                    Amortizaciones = null;

                    // TabMovimientosSeleccionado was just set true, so this branch is the one
                    // taken; with Movimientos just cleared, a non-ITS loan shows the no-movements
                    // message until data arrives.
                    if (TabMovimientosSeleccionado)
                    {
                        if (!EsPrestamoIts)
                        {
                            NoDataStr = Movimientos == null || !Movimientos.Any() ?
                            "Actualmente no dispones de ningún movimiento" : null;
                        }
                        else
                        {
                            NoDataStr = GetLocalizedText("ConsultaMovimientosIts");
                        }
                    }
                    else if (TabAmortizacionesSeleccionada)
                    {
                        if (!EsPrestamoIts)
                        {
                            NoDataStr = Amortizaciones == null || !Amortizaciones.Any() ?
                           "Actualmente no dispones de ninguna amortización" : null;
                        }
                        else
                        {
                            NoDataStr = GetLocalizedText("ConsultaAmortizacionesIts");
                        }
                    }
                    _cancellationToken.ThrowIfCancellationRequested();

                    if (!EsPrestamoIts)
                    {
                        await GetMovimientosYAmortizaciones(PrestamoCarruselSeleccionado);
                        // Operations are fetched only for operable loans; otherwise they are
                        // cleared so the previous loan's actions do not remain.
                        if (PrestamoCarruselSeleccionado.EsOperable)
                        {
                            Operations = await MvvmCross.Mvx.IoCProvider.Resolve<IProductsManager>().GetOperationsByContextoOperacion(ContextoOperacion.Prestamos, false, true);
                        }
                        else
                        {
                            Operations = null;
                        }
                    }
                    _cancellationToken.ThrowIfCancellationRequested();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                // Only IsLoadingGeneral is lowered; this method never raises IsBusy.
                IsLoadingGeneral = false;
            }
        }
        private bool CanExecuteSeleccionarPrestamoCarruselCommand()
        {
            return true;
        }

        private IMvxAsyncCommand<PrestamoItemViewModel> _VerDetallePrestamoCommand;
        /// <summary>
        /// Cached like the selection command and handed to every carousel item in MappingPrestamos.
        /// </summary>
        public IMvxAsyncCommand<PrestamoItemViewModel> VerDetallePrestamoCommand => _VerDetallePrestamoCommand ?? (
            _VerDetallePrestamoCommand = new MvxAsyncCommand<PrestamoItemViewModel>(
                async (seleccion) => await ExecuteVerDetallePrestamoCommand(seleccion),
                (seleccion) => CanExecuteVerDetallePrestamoCommand()));
        /// <summary>
        /// Passes the tapped item's number and name together with this view model's EsPrestamoIts,
        /// which reflects the currently selected carousel loan rather than the tapped item.
        /// </summary>
        private async Task ExecuteVerDetallePrestamoCommand(PrestamoItemViewModel seleccion)
        {
            try
            {
                PrestamoDetailViewModelArgs prestamoArgs = new PrestamoDetailViewModelArgs()
                {
                    Numero = seleccion?.Numero,
                    Nombre = seleccion?.NombreProducto,
                    EsPrestamoIts = EsPrestamoIts
                };
                await _navigationService.Navigate<PrestamoDetailViewModel, PrestamoDetailViewModelArgs>(prestamoArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteVerDetallePrestamoCommand()
        {
            return true;
        }

        private ObservableCollection<ItemGroup<PrestamoMovimientoViewModel>> _movimientos;
        /// <summary>
        /// Holds either the unfiltered groups or a filtered list built by ReloadMovimientos.
        /// </summary>
        public ObservableCollection<ItemGroup<PrestamoMovimientoViewModel>> Movimientos
        {
            get => _movimientos;
            set => SetProperty(ref _movimientos, value);
        }

        private List<PrestamoVencimientoViewModel> _Amortizaciones;
        public List<PrestamoVencimientoViewModel> Amortizaciones
        {
            get => _Amortizaciones;
            set => SetProperty(ref _Amortizaciones, value);
        }

        /// <summary>
        /// The movements tab starts selected. Setting either tab flag true clears the other through
        /// its setter, while setting one false leaves the other as it is.
        /// </summary>
        private bool _TabMovimientosSeleccionado = true;
        public bool TabMovimientosSeleccionado
        {
            get => _TabMovimientosSeleccionado;
            set
            {
                SetProperty(ref _TabMovimientosSeleccionado, value);
                if (value)
                {
                    // This re-enters the other setter with false, which stops there, so the two
                    // setters do not recurse further.
                    TabAmortizacionesSeleccionada = false;
                }
            }
        }

        private bool _TabAmortizacionesSeleccionada;
        public bool TabAmortizacionesSeleccionada
        {
            get => _TabAmortizacionesSeleccionada;
            set
            {
                SetProperty(ref _TabAmortizacionesSeleccionada, value);
                if (value)
                {
                    TabMovimientosSeleccionado = false;
                }
            }
        }

        private IMvxAsyncCommand _seleccionTabMovimientosCommand;
        public IMvxAsyncCommand SeleccionarTabMovimientosCommand => _seleccionTabMovimientosCommand ?? (
            _seleccionTabMovimientosCommand = new MvxAsyncCommand(
                async () => await ExecuteSeleccionarTabMovimientosCommand()));
        /// <summary>
        /// After a fixed 400 ms delay under the loading flag, switches to the movements tab and
        /// sets the message: ITS loans get a localized text, other loans the no-movements text when
        /// the list is empty, and a non-empty list clears it.
        /// </summary>
        private async Task ExecuteSeleccionarTabMovimientosCommand()
        {
            try
            {
                IsLoadingGeneral = true;
                await Task.Delay(400);
                TabMovimientosSeleccionado = true;
                if (Movimientos == null || !Movimientos.Any())
                {
                    if (!EsPrestamoIts)
                    {
                        NoDataStr = "Actualmente no dispones de ningún movimiento";
                    }
                    else
                    {
                        NoDataStr = GetLocalizedText("ConsultaMovimientosIts");
                    }
                }
                else
                {
                    NoDataStr = null;
                }

                await RaisePropertyChanged(() => Movimientos); // se lanza Movimientos para refrescar los datos. Los datos en si no se actualizan aquí. Se actualizan por dentro de los items
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }

        private IMvxAsyncCommand _SeleccionarTabAmortizaciones;
        public IMvxAsyncCommand SeleccionarTabAmortizacionesCommand => _SeleccionarTabAmortizaciones ?? (
           _SeleccionarTabAmortizaciones = new MvxAsyncCommand(
               async () => await ExecuteSeleccionarTabAmortizacionesCommand()));
        /// <summary>
        /// Mirror of the movements tab command for the amortization schedule, with the same 400 ms
        /// delay and the same ITS and empty-list messages.
        /// </summary>
        private async Task ExecuteSeleccionarTabAmortizacionesCommand()
        {
            try
            {
                IsLoadingGeneral = true;
                await Task.Delay(400);
                TabAmortizacionesSeleccionada = true;
                if (Amortizaciones == null || !Amortizaciones.Any())
                {
                    if (!EsPrestamoIts)
                    {
                        NoDataStr = "Actualmente no dispones de ninguna amortización";
                    }
                    else
                    {
                        NoDataStr = GetLocalizedText("ConsultaAmortizacionesIts");
                    }
                }
                else
                {
                    NoDataStr = null;
                }

                await RaisePropertyChanged(() => Amortizaciones); // se lanza Amortizaciones para refrescar los datos. Los datos en si no se actualizan aquí. Se actualizan por dentro de los items
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }

        IMvxAsyncCommand _filtrarCommand;
        public IMvxAsyncCommand FiltrarCommand => _filtrarCommand ?? (
            _filtrarCommand = new MvxAsyncCommand(
                async () => await ExecuteFiltrarCommand(),
                () => CanExecuteFiltrarCommand()));
        /// <summary>
        /// After a 1000 ms delay, opens the filter screen with the current filter, applies the
        /// returned filter's chips and refilters the loaded movements.
        /// </summary>
        private async Task ExecuteFiltrarCommand()
        {
            try
            {
                IsLoadingGeneral = true;
                await Task.Delay(1000);
                var filtroArgs = new PrestamosFiltroViewModelArgs() { Filtro = _filtroItem };
                // The filter screen returns the edited filter, which becomes the current one;
                // closing it without a result keeps the current filter, or an empty one, as the
                // screen's own cancel does.
                _filtroItem = await _navigationService.Navigate<PrestamosFiltroViewModel, PrestamosFiltroViewModelArgs, PrestamosFiltroItemViewModel>(filtroArgs) ?? _filtroItem ?? new PrestamosFiltroItemViewModel();
                // The chip collection is the filter item's own instance, so removing a chip later
                // also changes the item's list.
                FiltrosAplicados = _filtroItem.FiltrosAplicados;
                await ReloadMovimientos();
                // Raised after the reload so the view refreshes even when the same collection
                // instance was assigned, which SetProperty treats as unchanged.
                await RaisePropertyChanged(() => FiltrosAplicados);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }
        private bool CanExecuteFiltrarCommand()
        {
            return true;
        }

        private IMvxCommand _eliminarFiltroCommand;
        public IMvxCommand EliminarFiltroCommand => _eliminarFiltroCommand ?? (
            _eliminarFiltroCommand = new MvxCommand<KeyValueString>(
                async (filtro) => await ExecuteEliminarFiltroCommand(filtro)));
        /// <summary>
        /// Removes the chip with the tapped chip's key, clears the matching field of the filter
        /// item and refilters the movements.
        /// </summary>
        private async Task ExecuteEliminarFiltroCommand(KeyValueString filtro)
        {
            try
            {
                IsLoadingGeneral = true;
                await Task.Delay(1000);
                // FirstOrDefault picks the first chip with that key; with no match it passes null
                // to Remove, which leaves the collection unchanged. An emptied list then becomes
                // null so no chips are bound.
                FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == filtro.Key));
                if (!FiltrosAplicados.Any())
                {
                    FiltrosAplicados = null;
                }
                // Keeps the filter item in step with the chips, so the filter screen opens with
                // the same state next time.
                _filtroItem.FiltrosAplicados = FiltrosAplicados;

                // Keys map to filter fields: Desde and Hasta clear a date, MesAnterior the
                // previous-month flag, and any other key the current-month flag.
                if (filtro.Key == "Desde")
                {
                    _filtroItem.FechaDesde = null;
                }
                else if (filtro.Key == "Hasta")
                {
                    _filtroItem.FechaHasta = null;
                }
                else if (filtro.Key == "MesAnterior")
                {
                    _filtroItem.MesAnteriorSeleccionado = false;
                }
                else
                {
                    _filtroItem.MesActualSeleccionado = false;
                }
                await ReloadMovimientos();
                await RaisePropertyChanged(() => FiltrosAplicados);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }


        private ObservableCollection<KeyValueString> _filtrosAplicados;
        public ObservableCollection<KeyValueString> FiltrosAplicados
        {
            get => _filtrosAplicados;
            set => SetProperty(ref _filtrosAplicados, value);
        }

        /// <summary>
        /// Builds a date range from the filter item, where the current-month flag wins over the
        /// previous-month flag and both win over the explicit dates, and a missing bound leaves
        /// that side open. Movements are matched on FechaVencimiento, while groups keep their
        /// operation-date keys.
        /// </summary>
        private async Task ReloadMovimientos()
        {
            DateTime? _fechaDesde = null;
            DateTime? _fechaHasta = null;
            if (_filtroItem.MesActualSeleccionado)
            {
                _fechaHasta = DateTime.Now;
                // Current month: from day 1 up to now. E.g. on the 17th, AddDays(-17 + 1) steps
                // back 16 days to the 1st, from its midnight so the whole 1st is kept.
                _fechaDesde = _fechaHasta.Value.AddDays(-DateTime.Now.Day + 1).Date;
            }
            else if (_filtroItem.MesAnteriorSeleccionado)
            {
                // Previous month ends on its last day: subtracting today's day number lands there
                // (on 17 March, AddDays(-17) gives 28 or 29 February). The start is the 1st of
                // that same month, from its midnight.
                _fechaHasta = DateTime.Now.AddDays(-DateTime.Now.Day);
                _fechaDesde = _fechaHasta.Value.AddDays(-_fechaHasta.Value.Day + 1).Date;
            }
            else
            {
                // Explicit dates are used as stored, including any time of day they carry.
                _fechaHasta = _filtroItem.FechaHasta;
                _fechaDesde = _filtroItem.FechaDesde;
            }

            var movimientosFiltrados = new ObservableCollection<ItemGroup<PrestamoMovimientoViewModel>>();

            // With no bounds at all, the unfiltered groups themselves are shown rather than a
            // copy.
            if (!_fechaDesde.HasValue && !_fechaHasta.HasValue)
            {
                movimientosFiltrados = _movimientosOriginales;
            }
            else if (!_fechaDesde.HasValue)
            {
                foreach (var item in _movimientosOriginales)
                {
                    // Each group is rebuilt from those of its movements within the bound, keeping
                    // its order and key; groups left with no items are dropped.
                    ItemGroup<PrestamoMovimientoViewModel> movimientosParsed = new ItemGroup<PrestamoMovimientoViewModel>(item.Orden, item.Key, item.Where(item => item.FechaVencimiento <= _fechaHasta).ToList());
                    if (movimientosParsed.ItemsCount > 0)
                    {
                        movimientosFiltrados.Add(movimientosParsed);
                    }
                }
            }
            else if (!_fechaHasta.HasValue)
            {
                foreach (var item in _movimientosOriginales)
                {
                    ItemGroup<PrestamoMovimientoViewModel> movimientosParsed = new ItemGroup<PrestamoMovimientoViewModel>(item.Orden, item.Key, item.Where(item => item.FechaVencimiento >= _fechaDesde).ToList());
                    if (movimientosParsed.ItemsCount > 0)
                    {
                        movimientosFiltrados.Add(movimientosParsed);
                    }
                }
            }
            else
            {
                foreach (var item in _movimientosOriginales)
                {
                    // Both ends are inclusive. Example: a current-month filter on the 17th runs
                    // from midnight on the 1st to now, so a movement due on the 10th is kept and
                    // one due on the last day of the previous month is dropped.
                    ItemGroup<PrestamoMovimientoViewModel> transaccionesParsed = new ItemGroup<PrestamoMovimientoViewModel>(item.Orden, item.Key, item.Where(item => item.FechaVencimiento >= _fechaDesde && item.FechaVencimiento <= _fechaHasta).ToList());
                    if (transaccionesParsed.ItemsCount > 0)
                    {
                        movimientosFiltrados.Add(transaccionesParsed);
                    }
                }
            }
            // Assigned before the message is set, so NoDataStr reflects the filtered result.
            Movimientos = movimientosFiltrados;
            if (TabMovimientosSeleccionado)
            {
                NoDataStr = Movimientos == null || !Movimientos.Any() ?
                       "Actualmente no dispones de ningún movimiento" : null;
            }
            else if (TabAmortizacionesSeleccionada)
            {
                NoDataStr = Amortizaciones == null || !Amortizaciones.Any() ?
                       "Actualmente no dispones de ninguna amortización" : null;
            }
            // Raised explicitly because with no bounds the same unfiltered instance may already be
            // assigned, which SetProperty treats as no change.
            await RaisePropertyChanged(() => Movimientos);
        }
        /// <summary>
        /// Matches operation links by their exact Titulo text. Both known titles open a screen for
        /// the selected loan with its number, alias and the flow properties and report the click as
        /// handled; any other title returns false.
        /// </summary>
        public override bool HandleOperationItemClicked(Enlace item)
        {

            switch (item.Titulo)
            {
                case "Amortización parcial":
                    {
                        AmortizacionPrestamoParcialViewModelArgs amortPartialArgs = new AmortizacionPrestamoParcialViewModelArgs()
                        {
                            NumPrestamo = PrestamoCarruselSeleccionado?.Numero,
                            Alias = PrestamoCarruselSeleccionado?.Alias,
                            Flat = _flat
                        };
                        _navigationService.Navigate<AmortizacionPrestamoParcialViewModel, AmortizacionPrestamoParcialViewModelArgs>(amortPartialArgs);
                        return true;
                    }
                case "Cancelar préstamo"
                    :
                    {
                        CancelarPrestamoViewModelArgs amortPartialArgs = new CancelarPrestamoViewModelArgs()
                        {
                            NumPrestamo = PrestamoCarruselSeleccionado?.Numero,
                            Alias = PrestamoCarruselSeleccionado?.Alias,
                            Flat = _flat
                        };
                        _navigationService.Navigate<CancelarPrestamoViewModel, CancelarPrestamoViewModelArgs>(amortPartialArgs);
                        return true;
                    }
                default:
                    return false;
            }
        }
        private bool _EsPrestamoIts;
        /// <summary>
        /// Set from each newly selected loan's TipoPrestamo; it decides which messages are shown
        /// and whether data loads, and is passed on to the detail screen.
        /// </summary>
        public bool EsPrestamoIts
        {
            get => _EsPrestamoIts;
            set => SetProperty(ref _EsPrestamoIts, value);
        }
    }
}
