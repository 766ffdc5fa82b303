/*
 * Drives a fund screen for one account. Initialize reads the fund list, start fund and operability
 * flag from the navigation argument, wires each fund to the detail command, and selects the
 * starting fund. Selecting a fund cancels API calls still running for the previous one, clears the
 * three tab collections and loads the orders tab. The movements and pending tabs fetch only when
 * opened while their collection is null. Every fetch result is mapped into item view models
 * grouped under a culture-formatted date key, and a CheckNoData method then sets the shared NoData
 * state for whichever tab flag is true. Item and menu commands open detail, cancel, buy, sell and
 * transfer screens, passing the account number and the _flat properties along.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text.RegularExpressions;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// View model for one account's investment funds: the fund list, plus orders, settled movements and
/// pending operations of the selected fund, each tab loaded lazily and grouped by date.
/// </summary>
public class FondosInversionViewModel : BaseOperativesViewModel<FondosInversionViewModelArgs>
{
    /// <summary>
    /// Localized empty-state texts, read once in Initialize. Each CheckNoData method copies the one
    /// for its tab into NoDataStr when that tab is visible and its collection is null or empty.
    /// </summary>
    private string _noMovimientosStr;
    private string _noOperacionesStr;
    private string _noOrdenesStr;
    /// <summary>
    /// Movements of the account whose ISIN matches the selected fund. It is replaced by a new list
    /// on every movements-tab fetch, so it never mixes funds.
    /// </summary>
    private List<MovimientoSaldoFondosDto> listMovimientosFiltrados;
    /// <summary>
    /// Grouped result of the last movements mapping. Movimientos is built as a separate collection
    /// over the same groups, so adding or removing a group in one does not affect the other.
    /// </summary>
    private ObservableCollection<ItemGroup<MovimientosFondosItemViewModel>> _movimientosTemp;
    /// <summary>
    /// Set once in Initialize. It is read by the row-level cancel command and by every
    /// operation-menu entry except the fund search and comparison screens.
    /// </summary>
    private PropiedadesFlat _flat;

    public FondosInversionViewModel()
    {

    }

    /// <summary>
    /// Runs base initialization first, then fills the screen. Any exception, including one from the
    /// initial fund selection or the operations lookup, goes to HandleTalvotixError, and IsBusy is
    /// cleared in finally on every path.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            _noMovimientosStr = GetLocalizedText("NoMovimientos");
            _noOperacionesStr = GetLocalizedText("NoOperaciones");
            _noOrdenesStr = GetLocalizedText("NoOrdenes");

            // When no Flat is passed, a default with ProcessOrigin "menu operativas" is used and
            // forwarded to every buy, sell, transfer and cancel screen.
            _flat = InputParameter?.Flat ?? new PropiedadesFlat() { ProcessOrigin = "menu operativas" };

            // Null when there is no argument or no fund list, and the wiring loop below then does
            // nothing. Fund selection still works on whatever FondoItemViewModel is passed to it.
            Fondos = InputParameter?.Fondos;
            IsFilterVisible = true;

            // Every fund item shares this view model's detail command so tapping any fund opens
            // its detail screen.
            if (Fondos != null && Fondos.Any())
            {
                foreach (var fondo in Fondos)
                {
                    fondo.DatosGeneralesFondoCommand = VerDetalleFondoCommand;
                }
            }

            // Initialization waits 1.5 s before loading the selected fund's data.
            await Task.Delay(1500);

            // Running the selection command (rather than setting FondoSeleccionado) triggers the
            // first load of the orders tab.
            if (InputParameter?.FondoSeleccionado != null)
            {
                await SeleccionarFondoCommand.ExecuteAsync(InputParameter.FondoSeleccionado);
            }

            // InputParameter is dereferenced here without a null check, unlike the lines above.
            if (InputParameter.EsOperable)
            {
                // Operations for the fund context are fetched only when the argument marks the
                // account as operable. Otherwise Operations keeps whatever value it already had.
                Operations = await Mvx.IoCProvider.Resolve<IProductsManager>().GetOperationsByContextoOperacion(ContextoOperacion.Fondos, false);
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Maps order DTOs to list items and groups them by operation date. An empty input yields an
    /// empty collection, never null.
    /// </summary>
    private ObservableCollection<ItemGroup<OrdenFondosListItemViewModel>> MappingOrdenFondosListItemViewModel(IEnumerable<OrdenesFondosDto> ordenesFondos)
    {
        // Builds one item per order, in input order. The foreach needs a non-null sequence, and
        // both callers pass a result they have already checked as non-empty.
        List<OrdenFondosListItemViewModel> listOrdenesFondos = new List<OrdenFondosListItemViewModel>();
        var collection = new ObservableCollection<ItemGroup<OrdenFondosListItemViewModel>>();

        foreach (var orden in ordenesFondos)
        {
            // Splits the enum name into words, e.g. "TraspasoPropio" becomes "Traspaso Propio";
            // cancellation actions wrap that text in the localized "AnulacionFormat".
            string operacion = orden.TipoAccion != TipoAccionFondo.Anulacion ? Regex.Replace(orden.Tipo.ToString(), @"(\B[A-Z0-9])", " $1") : string.Format(GetLocalizedText("AnulacionFormat"), Regex.Replace(orden.Tipo.ToString(), @"(\B[A-Z0-9])", " $1"));

            // EsAnulable needs both the server flag and a Particular login, so any other login
            // type never gets the cancel action. IsOpTraspaso covers both own and external
            // transfers. MovimientoPositivo is false for an amount of exactly zero. For example, 0
            // is shown the same way as a negative amount.
            OrdenFondosListItemViewModel ordenItem = new OrdenFondosListItemViewModel()
            {
                EsAnulable = orden.PermiteAnulacion && App.Usuario.TipoUsuario == TipoDeLogin.Particular,
                EstadoOperacion = orden.Estado,
                FechaOperacion = orden.FechaOperacion ?? new DateTime(1900, 1, 1),
                TipoAccion = orden.TipoAccion,
                Operacion = operacion,
                NombreFondo = orden.NombreFondoOrigen,
                Importe = new AmountViewModel(Convert.ToDouble(orden.Importe), orden.SimboloMoneda),
                NumOperacion = orden.IdOperacion.ToString(),
                IsOpReembolso = orden.Tipo == TipoOperacionFondos.Reembolso,
                IsOpSuscripcion = orden.Tipo == TipoOperacionFondos.Suscripcion,
                IsOpTraspaso = orden.Tipo == TipoOperacionFondos.Traspaso || orden.Tipo == TipoOperacionFondos.TraspasoExterno,
                MostrarMenuOrdenesCommand = MostrarMenuOrdenesCommand,
                MovimientoPositivo = orden.Importe > 0,
            };

            // The menu shows for subscriptions, redemptions and transfers (own or external); other
            // types get neither the menu nor the detail command.
            if (ordenItem.IsOpReembolso || ordenItem.IsOpSuscripcion || ordenItem.IsOpTraspaso)
            {
                // Orders of these three types get VerDetalleOrdenesCommand. Its dispatch handles
                // exactly subscriptions, redemptions and transfers, so the detail action is only
                // wired where a target screen exists.
                ordenItem.MenuVisible = true;
                ordenItem.VerDetalleCommand = VerDetalleOrdenesCommand;
                ordenItem.VerDetalle = GetLocalizedText("VerDetalle");
            }

            // Cancellable orders also show the menu, with the cancel action added to any detail
            // action above.
            if (ordenItem.EsAnulable)
            {
                // The combinations that can result are detail only, cancel only, both, or no menu
                // at all when neither condition holds.
                ordenItem.MenuVisible = true;
                ordenItem.AnularCommand = AnularOrdenCommand;
                ordenItem.Anular = GetLocalizedText("Anular");
            }

            listOrdenesFondos.Add(ordenItem);
        }

        // The culture comes from the localization service, not the thread, so group keys follow
        // the app language. For example, an order dated 5 March 2024 gets the key "05 MAR 24"
        // under both Spanish and English.
        ILocalizationService localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
        IFormatProvider provider = new CultureInfo(localizationService.GetCurrentCulture());

        // Group key is the date in the current culture, upper-cased with dots removed, e.g. "05
        // ENE. 24" becomes "05 ENE 24". Groups keep first-appearance order, so the server's
        // ordering decides the group order.
        var queryEntry = listOrdenesFondos != null ? (from m in listOrdenesFondos group m by m.FechaOperacion.ToString("dd MMM yy", provider).ToUpper().Replace(".", "")) : null;

        // An order without FechaOperacion was given 1 January 1900 above. It therefore forms its
        // own group, keyed "01 ENE 00" under Spanish, apart from real dates.
        if (queryEntry != null && queryEntry.Any())
        {
            collection = new ObservableCollection<ItemGroup<OrdenFondosListItemViewModel>>(queryEntry != null ? (from m in queryEntry select new ItemGroup<OrdenFondosListItemViewModel>(0, m.Key, m.AsEnumerable())) : null);
        }

        return collection;
    }


    /// <summary>
    /// Maps settled movements for the selected fund; null or empty input returns an empty
    /// collection.
    /// </summary>
    public ObservableCollection<ItemGroup<MovimientosFondosItemViewModel>> MappingMovimientosFondosItemViewModel(IEnumerable<MovimientoSaldoFondosDto> movimientos)
    {
        // Starts as an empty collection, so any input that yields no groups returns empty rather
        // than null. The movements tab turns that empty result into a null Movimientos, which
        // makes the tab fetch again when it is reopened.
        ObservableCollection<ItemGroup<MovimientosFondosItemViewModel>> collection = new ObservableCollection<ItemGroup<MovimientosFondosItemViewModel>>();

        List<MovimientosFondosItemViewModel> listMovimientosFondos = new List<MovimientosFondosItemViewModel>();

        if (movimientos != null && movimientos.Any())
        {
            foreach (var m in movimientos)
            {
                // Importe always carries the euro symbol here, while orders and pending operations
                // take SimboloMoneda from the DTO. The short date uses the thread's current
                // culture rather than the localization-service culture used for group keys.
                // Participation counts are rounded to six decimals: for example, 12.3456789
                // becomes 12.345679. SaldoParticipacionesStr formats the unrounded value with N6,
                // which gives the same six decimals with the culture's separators.
                var movimiento = new MovimientosFondosItemViewModel()
                {
                    CodigoValor = m.CodigoValor,
                    Comision = m.Comision,
                    Cuenta = m.Cuenta,
                    FechaAdquisicion = m.FechaAdquisicion,
                    FechaOperacion = m.FechaOperacion,
                    FechaOperacionStr = m.FechaOperacion.ToString("dd/MM/yyyy"),
                    FechaOperacionShort = m.FechaOperacion.ToString("dd MMM").ToUpper().Replace(".", ""),
                    FechaValor = m.FechaValor,
                    FechaValorLiquidativo = m.FechaValorLiquidativo,
                    Importe = new AmountViewModel(Convert.ToDouble(m.Importe), "€"),
                    ImporteAdquisicion = m.ImporteAdquisicion,
                    ImporteParticipacion = m.ImporteParticipacion,
                    ISIN = m.ISIN,
                    MaximoReembolso = m.MaximoReembolso,
                    NombreFondo = m.NombreFondo,
                    NumeroParticipaciones = Math.Round(m.NumeroParticipaciones, 6),
                    Retencion = m.Retencion,
                    Saldo = m.Saldo,
                    SaldoParticipaciones = Math.Round(m.SaldoParticipaciones, 6),
                    SaldoParticipacionesStr = m.SaldoParticipaciones.ToString("N6"),
                    TipoOperacion = m.TipoOperacion,
                    ValorLiquidativo = m.ValorLiquidativo,
                    MostrarMenuMovimientoCommand = MostrarMenuMovimientoCommand,
                    VerDetalleMovimientoCommand = VerDetalleMovimientoCommand,
                    VerDetalleMovimiento = GetLocalizedText("VerDetalle"),
                    MovimientoPositivo = m.Importe > 0,
                };

                listMovimientosFondos.Add(movimiento);
            }

            ILocalizationService localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
            IFormatProvider provider = new CultureInfo(localizationService.GetCurrentCulture());

            // Grouping follows the orders rule. The culture comes from the localization service,
            // the key is "dd MMM yy" upper-cased with dots removed, and groups appear in the order
            // their first item does.
            var queryEntry = listMovimientosFondos != null ? (from m in listMovimientosFondos group m by m.FechaOperacion.ToString("dd MMM yy", provider).ToUpper().Replace(".", "")) : null;

            if (queryEntry != null && queryEntry.Any())
            {
                collection = new ObservableCollection<ItemGroup<MovimientosFondosItemViewModel>>(queryEntry != null ? (from m in queryEntry select new ItemGroup<MovimientosFondosItemViewModel>(0, m.Key, m.AsEnumerable())) : null);
            }
        }

        return collection;
    }

    /// <summary>
    /// Maps pending operations; unlike the movements mapping, grouping runs even when the input is
    /// empty and then yields an empty collection.
    /// </summary>
    public ObservableCollection<ItemGroup<OperacionesFondosItemViewModel>> MappingMovimientosPendientesFondosItemViewModel(IEnumerable<OperacionesPendientesDto> operaciones)
    {
        ObservableCollection<ItemGroup<OperacionesFondosItemViewModel>> collection = new ObservableCollection<ItemGroup<OperacionesFondosItemViewModel>>();

        List<OperacionesFondosItemViewModel> listMovimientosFondos = new List<OperacionesFondosItemViewModel>();

        if (operaciones != null && operaciones.Any())
        {
            foreach (var m in operaciones)
            {
                // NombreFondoDestinoStr wraps the destination name in the localized format text
                // and is an empty string, not null, when there is no destination name. Importe
                // uses the operation's own currency symbol. As with the other mappings, a zero
                // amount is not positive.
                var operacion = new OperacionesFondosItemViewModel()
                {
                    Cuenta = m.Cuenta,
                    FechaOperacion = m.FechaOperacion,
                    FechaOperacionStr = m.FechaOperacion.ToString("dd/MM/yyyy"),
                    FechaOperacionShort = m.FechaOperacion.ToString("dd MMM").ToUpper().Replace(".", ""),
                    FechaOrden = m.FechaOrden,
                    IdFondo = m.IdFondo,
                    IdMovimiento = m.IdMovimiento,
                    Importe = new AmountViewModel(Convert.ToDouble(m.Importe), m.SimboloMoneda),
                    ImporteValoradoParticipacionesSolicitudTraspaso = m.ImporteValoradoParticipacionesSolicitudTraspaso,
                    Isin = m.Isin,
                    IsinDestino = m.IsinDestino,
                    NombreAbreviado = m.NombreAbreviado,
                    NombreFondo = m.NombreFondo,
                    NombreFondoDestino = m.NombreFondoDestino,
                    NombreFondoDestinoStr = !string.IsNullOrEmpty(m.NombreFondoDestino) ? string.Format(GetLocalizedText("NombreFondoDestinoStr"), m.NombreFondoDestino) : "",
                    NombreFondoDestinoOrigenEnTraspasoAbreviado = m.NombreFondoDestinoOrigenEnTraspasoAbreviado,
                    Operacion = m.Operacion,
                    ParticipacionesSolicitudTraspaso = m.ParticipacionesSolicitudTraspaso,
                    SimboloMoneda = m.SimboloMoneda,
                    MostrarMenuMovimientoPendienteCommand = MostrarMenuMovimientoPendienteCommand,
                    VerDetalleMovimientoPendienteCommand = VerDetalleMovimientoPendienteCommand,
                    VerDetalleMovimientoPendiente = GetLocalizedText("VerDetalle"),
                    MovimientoPositivo = m.Importe > 0,
                };

                listMovimientosFondos.Add(operacion);
            }
        }

        ILocalizationService localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
        IFormatProvider provider = new CultureInfo(localizationService.GetCurrentCulture());

        var queryEntry = listMovimientosFondos != null ? (from m in listMovimientosFondos group m by m.FechaOperacion.ToString("dd MMM yy", provider).ToUpper().Replace(".", "")) : null;

        if (queryEntry != null && queryEntry.Any())
        {
            collection = new ObservableCollection<ItemGroup<OperacionesFondosItemViewModel>>(queryEntry != null ? (from m in queryEntry select new ItemGroup<OperacionesFondosItemViewModel>(0, m.Key, m.AsEnumerable())) : null);
        }

        return collection;
    }

    #region Commands

    private IMvxAsyncCommand<OrdenFondosListItemViewModel> _mostrarMenuOrdenesCommand;
    /// <summary>
    /// Created on first access and then cached. The null can-execute means it is always enabled,
    /// and false disallows concurrent runs. One instance is shared by every order row, so while one
    /// row's run, including its 3 s wait, is in progress, MvvmCross reports CanExecute as false for
    /// all rows.
    /// </summary>
    public IMvxAsyncCommand<OrdenFondosListItemViewModel> MostrarMenuOrdenesCommand => _mostrarMenuOrdenesCommand ?? (_mostrarMenuOrdenesCommand = new MvxAsyncCommand<OrdenFondosListItemViewModel>(
        async seleccion =>
        {
            await ExecuteMostrarMenuOrdenesCommand(seleccion);
        }, null, false));

    /// <summary>
    /// Toggles the item's menu, then hides it after 3 s regardless of whether it was just opened or
    /// closed.
    /// </summary>
    private async Task ExecuteMostrarMenuOrdenesCommand(OrdenFondosListItemViewModel seleccion)
    {
        try
        {
            seleccion.MostrarMenuOrdenesVisible = !seleccion.MostrarMenuOrdenesVisible;

            // If the tap closed an open menu, the assignment after the wait sets false again and
            // changes nothing.
            await Task.Delay(3000);

            seleccion.MostrarMenuOrdenesVisible = false;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private IMvxAsyncCommand<OrdenFondosListItemViewModel> _VerDetalleOrdenesCommand;
    /// <summary>
    /// Shared by every order row of the three detail-capable types;
    /// MappingOrdenFondosListItemViewModel assigns it to them.
    /// </summary>
    public IMvxAsyncCommand<OrdenFondosListItemViewModel> VerDetalleOrdenesCommand => _VerDetalleOrdenesCommand ?? (_VerDetalleOrdenesCommand = new MvxAsyncCommand<OrdenFondosListItemViewModel>(
        async orden =>
        {
            await ExecuteVerDetalleOrdenesCommand(orden);
        }, null, false));

    private async Task ExecuteVerDetalleOrdenesCommand(OrdenFondosListItemViewModel orden)
    {
        try
        {
            // The selected order is recorded before navigating so the detail type check uses the
            // tapped order.
            if (OrdenSeleccionada != orden)
            {
                OrdenSeleccionada = orden;
            }

            // Dispatch is by the order's operation type; orders of any other type open no detail
            // screen.
            if (ordenSeleccionada.IsOperacionSuscripcion())
            {
                DetalleOrdenSuscripcionFondoViewModelArgs parameter = new DetalleOrdenSuscripcionFondoViewModelArgs()
                {
                    CuentaFondo = InputParameter?.TodosProductos?.Where(x => x.Numero == InputParameter?.NumCuenta).FirstOrDefault(),
                    NumOperacion = OrdenSeleccionada.NumOperacion,
                    NumCuenta = InputParameter?.NumCuenta,
                    FechaOperacion = OrdenSeleccionada.FechaOperacion,
                    TipoOperacion = OrdenSeleccionada.Operacion,
                    Anulable = OrdenSeleccionada.EsAnulable,
                    EstadoOperacion = OrdenSeleccionada.EstadoOperacion,
                    TipoAccion = OrdenSeleccionada.TipoAccion,
                    NombreFondo = OrdenSeleccionada.NombreFondo
                };

                await _navigationService.Navigate<DetalleOrdenSuscripcionFondoViewModel, DetalleOrdenSuscripcionFondoViewModelArgs>(parameter);
            }
            else if (ordenSeleccionada.IsOperacionReembolso())
            {
                DetalleOrdenReembolsoFondoViewModelArgs parameter = new DetalleOrdenReembolsoFondoViewModelArgs()
                {
                    CuentaFondo = InputParameter?.TodosProductos?.Where(x => x.Numero == InputParameter?.NumCuenta).FirstOrDefault(),
                    NumOperacion = OrdenSeleccionada.NumOperacion,
                    NumCuenta = InputParameter?.NumCuenta,
                    FechaOperacion = OrdenSeleccionada.FechaOperacion,
                    TipoOperacion = OrdenSeleccionada.Operacion,
                    Anulable = OrdenSeleccionada.EsAnulable,
                    EstadoOperacion = OrdenSeleccionada.EstadoOperacion,
                    TipoAccion = OrdenSeleccionada.TipoAccion,
                    NombreFondo = OrdenSeleccionada.NombreFondo
                };

                await _navigationService.Navigate<DetalleOrdenReembolsoFondoViewModel, DetalleOrdenReembolsoFondoViewModelArgs>(parameter);
            }
            else if (ordenSeleccionada.IsOperacionTraspaso())
            {
                DetalleOrdenTraspasoFondoViewModelArgs parameter = new DetalleOrdenTraspasoFondoViewModelArgs()
                {
                    CuentaFondo = InputParameter?.TodosProductos?.Where(x => x.Numero == InputParameter?.NumCuenta).FirstOrDefault(),
                    NumOperacion = OrdenSeleccionada.NumOperacion,
                    NumCuenta = InputParameter?.NumCuenta,
                    FechaOperacion = OrdenSeleccionada.FechaOperacion,
                    TipoOperacion = OrdenSeleccionada.Operacion,
                    Anulable = OrdenSeleccionada.EsAnulable,
                    EstadoOperacion = OrdenSeleccionada.EstadoOperacion,
                    TipoAccion = OrdenSeleccionada.TipoAccion,
                    NombreFondo = OrdenSeleccionada.NombreFondo
                };

                await _navigationService.Navigate<DetalleOrdenTraspasoFondoViewModel, DetalleOrdenTraspasoFondoViewModelArgs>(parameter);
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteVerDetalleCommand()
    {
        return true;
    }

    private ObservableCollection<ItemGroup<OrdenFondosListItemViewModel>> ordenes;
    /// <summary>
    /// Null means not loaded for the current fund. The orders tab fetches page 0 only in that
    /// state, and AddOrdenesToGroup creates it if it is still null when a later page arrives.
    /// </summary>
    public ObservableCollection<ItemGroup<OrdenFondosListItemViewModel>> Ordenes
    {
        get => ordenes;
        set => SetProperty(ref ordenes, value);
    }

    private bool verMas;
    /// <summary>
    /// The server's flag for more order pages. It gates VerMasOrdenesCommand through
    /// CanExecuteVerMasOrdenesCommand.
    /// </summary>
    public bool VerMas
    {
        get => verMas;
        set
        {
            SetProperty(ref verMas, value);
            // Re-evaluates the "see more" command's CanExecute so the button disables when the
            // server reports no more pages.
            VerMasOrdenesCommand.RaiseCanExecuteChanged();
        }
    }


    private IMvxAsyncCommand _verMasOrdenesCommand;
    /// <summary>
    /// Unlike the per-item commands, no concurrency argument is passed, so the MvvmCross default
    /// applies. The can-execute delegate only reads VerMas.
    /// </summary>
    public IMvxAsyncCommand VerMasOrdenesCommand => _verMasOrdenesCommand ?? (_verMasOrdenesCommand = new MvxAsyncCommand(
        async () =>
        {
            await ExecuteVerMasOrdenesCommand();
        }, () =>
        {
            return CanExecuteVerMasOrdenesCommand();
        }));

    /// <summary>
    /// Zero-based index of the last orders page loaded; the first tab load requests page 0, each
    /// "see more" requests the next one.
    /// </summary>
    private int pagina = 0;

    /// <summary>
    /// Requests the page after pagina for the same account and selected fund, then maps the result
    /// and merges it. For example, right after a first load pagina is 0, so page 1 is requested and
    /// pagina becomes 1; the next tap requests page 2.
    /// </summary>
    private async Task ExecuteVerMasOrdenesCommand()
    {
        try
        {
            // Uses IsBusyVerMas rather than IsLoadingGeneral, so the tab-wide loading flag stays
            // untouched while paging.
            IsBusyVerMas = true;

            var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();

            GetOrdenesFondosRequest parameters = new GetOrdenesFondosRequest()
            {
                Cuentas = new List<string>() { InputParameter.NumCuenta },
                Pagina = pagina + 1,
                Fondos = new List<string>() { FondoSeleccionado.ClaveValor }
            };

            var result = await fondosManager.ObtenerOrdenes(parameters);

            // The page counter advances only after a successful fetch, so a failed request retries
            // the same page.
            pagina = pagina + 1;

            VerMas = result.VerMas;

            if (result != null && result.OrdenesFondos != null && result.OrdenesFondos.Any())
            {
                var collectionOrden = MappingOrdenFondosListItemViewModel(result.OrdenesFondos);
                // New orders are merged into existing date groups, since a page boundary can split
                // one day across two pages.
                AddOrdenesToGroup(collectionOrden);
                // Raised explicitly because merging adds items to existing groups and appends
                // groups in place without replacing Ordenes. SetProperty would therefore not fire.
                await RaisePropertyChanged(nameof(Ordenes));
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusyVerMas = false;
        }
    }

    private bool CanExecuteVerMasOrdenesCommand()
    {
        return VerMas;
    }

    private IMvxAsyncCommand<MovimientosFondosItemViewModel> _mostrarMenuMovimientoCommand;
    /// <summary>
    /// Shared by every movement row. CanExecute is always true from the delegate, but concurrent
    /// runs are off, so a run in progress blocks the others.
    /// </summary>
    public IMvxAsyncCommand<MovimientosFondosItemViewModel> MostrarMenuMovimientoCommand => _mostrarMenuMovimientoCommand ?? (_mostrarMenuMovimientoCommand = new MvxAsyncCommand<MovimientosFondosItemViewModel>(
        async movimiento =>
        {
            await ExecuteMostrarMenuMovimientoCommand(movimiento);
        }, movimiento =>
        {
            return CanExecuteMostrarMenuMovimientoCommand();
        }, false));

    /// <summary>
    /// Same toggle-then-hide-after-3-s rule as the orders menu, applied to the movement's own
    /// visibility flag.
    /// </summary>
    private async Task ExecuteMostrarMenuMovimientoCommand(MovimientosFondosItemViewModel movimiento)
    {
        try
        {
            movimiento.MostrarMenuMovimientosVisible = !movimiento.MostrarMenuMovimientosVisible;

            await Task.Delay(3000);

            movimiento.MostrarMenuMovimientosVisible = false;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteMostrarMenuMovimientoCommand()
    {
        return true;
    }

    private IMvxAsyncCommand<MovimientosFondosItemViewModel> _verDetalleMovimientoCommand;
    /// <summary>
    /// Wired into each movement item by MappingMovimientosFondosItemViewModel, along with the
    /// localized detail label.
    /// </summary>
    public IMvxAsyncCommand<MovimientosFondosItemViewModel> VerDetalleMovimientoCommand => _verDetalleMovimientoCommand ?? (_verDetalleMovimientoCommand = new MvxAsyncCommand<MovimientosFondosItemViewModel>(
        async movimiento =>
        {
            await ExecuteVerDetalleMovimientoCommand(movimiento);
        }, movimiento =>
        {
            return CanExecuteVerDetalleMovimientoCommand();
        }, false));

    /// <summary>
    /// Passes the mapped item itself, not the DTO. The detail screen therefore sees the rounded
    /// participation values and the formatted date and balance strings built in the mapping.
    /// </summary>
    private async Task ExecuteVerDetalleMovimientoCommand(MovimientosFondosItemViewModel movimiento)
    {
        try
        {
            MovimientoFondoDetailViewModelArgs parameter = new MovimientoFondoDetailViewModelArgs()
            {
                Movimiento = movimiento,
            };

            await _navigationService.Navigate<MovimientoFondoDetailViewModel, MovimientoFondoDetailViewModelArgs>(parameter);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteVerDetalleMovimientoCommand()
    {
        return true;
    }

    private IMvxAsyncCommand<OperacionesFondosItemViewModel> _mostrarMenuMovimientoPendienteCommand;
    /// <summary>
    /// Shared by every pending-operation row and assigned in
    /// MappingMovimientosPendientesFondosItemViewModel.
    /// </summary>
    public IMvxAsyncCommand<OperacionesFondosItemViewModel> MostrarMenuMovimientoPendienteCommand => _mostrarMenuMovimientoPendienteCommand ?? (_mostrarMenuMovimientoPendienteCommand = new MvxAsyncCommand<OperacionesFondosItemViewModel>(
        async movimientoPendiente =>
        {
            await ExecuteMostrarMenuMovimientoPendienteCommand(movimientoPendiente);
        }, movimientoPendiente =>
        {
            return CanExecuteMostrarMenuMovimientoPendienteCommand();
        }, false));

    /// <summary>
    /// Same toggle-then-hide-after-3-s rule as the other menus, on the pending item's own flag.
    /// </summary>
    private async Task ExecuteMostrarMenuMovimientoPendienteCommand(OperacionesFondosItemViewModel movimientoPendiente)
    {
        try
        {
            movimientoPendiente.MostrarMenuMovimientosVisible = !movimientoPendiente.MostrarMenuMovimientosVisible;

            await Task.Delay(3000);

            movimientoPendiente.MostrarMenuMovimientosVisible = false;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteMostrarMenuMovimientoPendienteCommand()
    {
        return true;
    }

    private IMvxAsyncCommand<OperacionesFondosItemViewModel> _verDetalleMovimientoPendienteCommand;
    public IMvxAsyncCommand<OperacionesFondosItemViewModel> VerDetalleMovimientoPendienteCommand => _verDetalleMovimientoPendienteCommand ?? (_verDetalleMovimientoPendienteCommand = new MvxAsyncCommand<OperacionesFondosItemViewModel>(
       async movimientoPendiente =>
       {
           await ExecuteVerDetalleMovimientoPendienteCommand(movimientoPendiente);
       }, movimientoPendiente =>
       {
           return CanExecuteVerDetalleMovimientoPendienteCommand();
       }, false));

    /// <summary>
    /// Passes the mapped pending item, including its localized destination text and currency-tagged
    /// amount.
    /// </summary>
    private async Task ExecuteVerDetalleMovimientoPendienteCommand(OperacionesFondosItemViewModel movimientoPendiente)
    {
        try
        {
            MovimientoPendientesFondoDetailViewModelArgs parameter = new MovimientoPendientesFondoDetailViewModelArgs()
            {
                MovimientoPendiente = movimientoPendiente,
            };

            await _navigationService.Navigate<MovimientoPendientesFondoDetailViewModel, MovimientoPendientesFondoDetailViewModelArgs>(parameter);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteVerDetalleMovimientoPendienteCommand()
    {
        return true;
    }

    /// <summary>
    /// Merges a freshly mapped page into Ordenes by group key. For example, an existing "05 ENE 24"
    /// group with 3 orders, plus an incoming "05 ENE 24" with 2 and "04 ENE 24" with 4, gives one
    /// group of 5 and a new "04 ENE 24" group appended at the end.
    /// </summary>
    private void AddOrdenesToGroup(ObservableCollection<ItemGroup<OrdenFondosListItemViewModel>> group)
    {
        if (Ordenes == null)
        {
            Ordenes = new ObservableCollection<ItemGroup<OrdenFondosListItemViewModel>>();
        }

        foreach (var itemGroup in group)
        {
            // The match is by exact key string, so the same date under a different culture or
            // format would not match and would be appended as a new group.
            var itemExistingGroup = Ordenes.FirstOrDefault(item => item.Key == itemGroup.Key);

            // An existing but empty group is not reused; the incoming group is appended as a
            // separate entry with the same key.
            if (itemExistingGroup != null && itemExistingGroup.Any())
            {
                foreach (var item in itemGroup)
                {
                    itemExistingGroup.Add(item);
                }
            }
            else
            {
                Ordenes.Add(itemGroup);
            }
        }
    }



    private bool isBusyVerMas;
    public bool IsBusyVerMas
    {
        get => isBusyVerMas;
        set => SetProperty(ref isBusyVerMas, value);
    }

    private IMvxAsyncCommand<FondoItemViewModel> _seleccionarFondoCommand;
    /// <summary>
    /// Unlike the per-item commands, this one is created with allowConcurrentExecutions set to
    /// true, so a second fund can be selected while the first is still loading, which is what makes
    /// the cancellation path reachable.
    /// </summary>
    public IMvxAsyncCommand<FondoItemViewModel> SeleccionarFondoCommand => _seleccionarFondoCommand ?? (_seleccionarFondoCommand = new MvxAsyncCommand<FondoItemViewModel>(ExecuteSeleccionarFondoCommand,
        Fondo =>
        {
            return CanExecuteSeleccionarFondoCommand();
        }, true));

    /// <summary>
    /// Order of steps: clear the collections, raise the loading flags, set the fund, cancel earlier
    /// calls, take the token, then load orders. The token is read from
    /// ApiSettings.CancelTokenSource after CancelApiCalls, so this run holds whatever token is
    /// current at that moment.
    /// </summary>
    private async Task ExecuteSeleccionarFondoCommand(FondoItemViewModel fondo)
    {
        try
        {
            // Selecting the fund already selected does nothing, so the current lists and paging
            // state are kept.
            if (fondoSeleccionado != fondo)
            {
                // Nulling the collections is what the tab loaders check to decide whether to fetch
                // again.
                Ordenes = null;
                Movimientos = null;
                MovimientosPendientes = null;

                // IsOperationsVisible stays false for the whole load and is set back to true in
                // finally.
                IsLoadingGeneral = true;
                IsOperationsVisible = false;

                // The tab collections are cleared before the new fund is set so each tab reloads
                // from the server on next selection instead of showing the previous fund's data.
                FondoSeleccionado = fondo;

                // Cancelar las llamadas a la api del fondo anterior seleccionado
                ApiSettings.CancelApiCalls();

                // Crear el cancellationToken para poder cancelar las llamadas al API cuando se quiera seleccionar un fondo distinto
                // Miramos si se ha pedido cancelar la operacion
                var cancellationToken = ApiSettings.CancelTokenSource.Token;
                // Also stored in the _cancellationToken member, so other code in the class can
                // observe whether this selection has been superseded.
                _cancellationToken = cancellationToken;
                cancellationToken.ThrowIfCancellationRequested();

                // Awaits the orders tab directly, and that command sets TabOrdenesSeleccionada.
                // Every fund change therefore lands on the orders tab, whichever tab was open
                // before.
                await SeleccionarTabOrdenesCommand.ExecuteAsync();

                // Miramos si se ha pedido cancelar la operacion
                cancellationToken.ThrowIfCancellationRequested();

                // Skipped when the check above throws. When the orders load failed, its catch set
                // the generic NoDataStr, and this call replaces it with the orders-specific text
                // because Ordenes is null.
                CheckNoDataOrdenes();
            }
        }
        catch (OperationCanceledException)
        {
            // nada
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            // Always runs, including on cancellation, so the loading overlay is removed even when
            // the load was superseded.
            IsLoadingGeneral = false;
            IsOperationsVisible = true;
        }
    }

    private bool CanExecuteSeleccionarFondoCommand()
    {
        return true;
    }

    private IMvxAsyncCommand _seleccionarTabOrdenesCommand;
    public IMvxAsyncCommand SeleccionarTabOrdenesCommand => _seleccionarTabOrdenesCommand ?? (_seleccionarTabOrdenesCommand = new MvxAsyncCommand(
        async () =>
        {
            await ExecuteSeleccionarTabOrdenesCommand();
        }, () =>
        {
            return CanExecuteSeleccionarTabOrdenesCommand();
        }));

    /// <summary>
    /// Sets TabOrdenesSeleccionada before loading, so the CheckNoDataOrdenes call at the end
    /// applies to this tab. pagina is reset to 0 only when a fresh fetch happens.
    /// </summary>
    private async Task ExecuteSeleccionarTabOrdenesCommand()
    {
        try
        {
            IsLoadingGeneral = true;

            TabOrdenesSeleccionada = true;

            // Orders are fetched only when not already loaded, so switching tabs back reuses the
            // cached list and page state.
            if (Ordenes == null)
            {
                pagina = 0;

                var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();

                GetOrdenesFondosRequest parameters = new GetOrdenesFondosRequest()
                {
                    Cuentas = new List<string>() { InputParameter.NumCuenta },
                    Pagina = 0,
                    Fondos = new List<string>() { FondoSeleccionado?.ClaveValor }
                };

                var result = await fondosManager.ObtenerOrdenes(parameters);

                if (result != null && result.OrdenesFondos != null && result.OrdenesFondos.Any())
                {
                    // VerMas is updated only when results exist; an empty first page leaves the
                    // previous value in place.
                    VerMas = result.VerMas;
                    Ordenes = MappingOrdenFondosListItemViewModel(result.OrdenesFondos);
                }
                else
                {
                    // An empty first page stores null rather than an empty collection, so
                    // reopening the tab fetches again.
                    Ordenes = null;
                }
            }

            CheckNoDataOrdenes();
        }
        catch (Exception ex)
        {
            // On failure the tab shows the generic no-data message instead of the orders-specific
            // one.
            Ordenes = null;
            NoDataStr = GetLocalizedText("NoDataStr");
            NoData = true;
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsLoadingGeneral = false;
        }
    }

    private bool CanExecuteSeleccionarTabOrdenesCommand()
    {
        return true;
    }

    private IMvxAsyncCommand _seleccionarTabMovimientosCommand;
    public IMvxAsyncCommand SeleccionarTabMovimientosCommand => _seleccionarTabMovimientosCommand ?? (_seleccionarTabMovimientosCommand = new MvxAsyncCommand(
        async () =>
        {
            await ExecuteSeleccionarTabMovimientosCommand();
        }, () =>
        {
            return CanExecuteSeleccionarTabMovimientosCommand();
        }));

    /// <summary>
    /// Same pattern as orders: set the tab flag, fetch only while Movimientos is null, then refresh
    /// the no-data state in CheckNoDataMovimientos.
    /// </summary>
    private async Task ExecuteSeleccionarTabMovimientosCommand()
    {
        try
        {
            IsLoadingGeneral = true;

            TabMovimientosSeleccionada = true;

            if (Movimientos == null)
            {
                var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();

                var result = await fondosManager.ObtenerMovimientosSaldoFondo(InputParameter?.NumCuenta);

                // Reset on every fetch so the filter never keeps movements of a previously
                // selected fund.
                listMovimientosFiltrados = new List<MovimientoSaldoFondosDto>();

                // Filtramos por el fondo seleccionado.
                if (result?.Movimientos != null && result.Movimientos.Any())
                {
                    // The service returns movements for the whole account; only those whose ISIN
                    // matches the selected fund are kept.
                    listMovimientosFiltrados = result.Movimientos.Where(m => m.ISIN == FondoSeleccionado.CodigoISIN).ToList();
                }

                // Kept in a field as well as copied into Movimientos, which gets its own
                // collection instance.
                _movimientosTemp = MappingMovimientosFondosItemViewModel(listMovimientosFiltrados);

                // An empty mapping becomes null so the tab fetches again next time. A non-empty
                // one is copied into a new ObservableCollection holding the same group objects.
                if (_movimientosTemp != null && _movimientosTemp.Any())
                {
                    Movimientos = new ObservableCollection<ItemGroup<MovimientosFondosItemViewModel>>(_movimientosTemp);
                }
                else
                {
                    Movimientos = null;
                }
            }

            CheckNoDataMovimientos();
        }
        catch (Exception ex)
        {
            Movimientos = null;
            NoDataStr = GetLocalizedText("NoDataStr");
            NoData = true;
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsLoadingGeneral = false;
        }
    }

    private bool CanExecuteSeleccionarTabMovimientosCommand()
    {
        return true;
    }

    private IMvxAsyncCommand _seleccionarTabMovimientosPendientesCommand;
    public IMvxAsyncCommand SeleccionarTabMovimientosPendientesCommand => _seleccionarTabMovimientosPendientesCommand ?? (_seleccionarTabMovimientosPendientesCommand = new MvxAsyncCommand(
        async () =>
        {
            await ExecuteSeleccionarTabMovimientosPendientesCommand();
        }, () =>
        {
            return CanExecuteSeleccionarTabMovimientosPendientesCommand();
        }));

    /// <summary>
    /// Same lazy pattern for pending operations, keyed on MovimientosPendientes being null.
    /// </summary>
    private async Task ExecuteSeleccionarTabMovimientosPendientesCommand()
    {
        try
        {
            IsLoadingGeneral = true;

            TabMovimientosPendientesSeleccionada = true;

            if (MovimientosPendientes == null)
            {
                var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();

                // Needs FondoSeleccionado to be set, since its key and name are read directly to
                // build the request.
                var result = await fondosManager.ObtenerMovimientosPendientesSaldoFondo(InputParameter?.NumCuenta, FondoSeleccionado.ClaveValor, FondoSeleccionado.Nombre);

                List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.OperacionesPendientesDto> operacionesPendientes = new List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos.OperacionesPendientesDto>();

                // Filtramos por el fondo seleccionado.
                if (result?.Movimientos != null)
                {
                    if (result.Movimientos.Any())
                    {
                        // The pending operations are filtered again by ISIN even though the fund
                        // key and name are passed to the service.
                        operacionesPendientes = result.Movimientos.Where(m => m.Isin == FondoSeleccionado.CodigoISIN).ToList();
                    }
                }

                // With no matching operation, MovimientosPendientes stays null, so reopening the
                // tab repeats the fetch for the same fund.
                if (operacionesPendientes != null && operacionesPendientes.Any())
                {
                    MovimientosPendientes = MappingMovimientosPendientesFondosItemViewModel(operacionesPendientes);
                }
                else
                {
                    MovimientosPendientes = null;
                }
            }

            CheckNoDataOperaciones();
        }
        catch (Exception ex)
        {
            MovimientosPendientes = null;
            NoDataStr = GetLocalizedText("NoDataStr");
            NoData = true;
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsLoadingGeneral = false;
        }
    }

    private bool CanExecuteSeleccionarTabMovimientosPendientesCommand()
    {
        return true;
    }

    /// <summary>
    /// Updates the shared no-data state only when the pending tab is the visible one, so a late
    /// load for a hidden tab cannot overwrite it.
    /// </summary>
    private void CheckNoDataOperaciones()
    {
        if (TabMovimientosPendientesSeleccionada)
        {
            if (MovimientosPendientes != null && MovimientosPendientes.Any())
            {
                NoDataStr = string.Empty;
                NoData = false;
            }
            else
            {
                NoDataStr = _noOperacionesStr;
                NoData = true;
            }
        }
    }

    /// <summary>
    /// Same rule as for pending operations, and also sets HayMovimientos for the view.
    /// </summary>
    private void CheckNoDataMovimientos()
    {
        if (TabMovimientosSeleccionada)
        {
            // HayMovimientos is updated only while the movements tab is selected. It keeps its
            // last value while other tabs are shown.
            HayMovimientos = (Movimientos != null && Movimientos.Any());

            if (HayMovimientos)
            {
                NoDataStr = string.Empty;
                NoData = false;
            }
            else
            {
                NoDataStr = _noMovimientosStr;
                NoData = true;
            }
        }
    }

    /// <summary>
    /// Same rule for orders; also called by fund selection after the orders tab load.
    /// </summary>
    private void CheckNoDataOrdenes()
    {
        if (TabOrdenesSeleccionada)
        {
            // HayOrdenes follows the same rule. After a fund change it is recomputed once the
            // orders tab has loaded.
            HayOrdenes = (Ordenes != null && Ordenes.Any());

            if (HayOrdenes)
            {
                NoDataStr = string.Empty;
                NoData = false;
            }
            else
            {
                NoDataStr = _noOrdenesStr;
                NoData = true;
            }
        }
    }

    private IMvxAsyncCommand<MovimientosFondosItemViewModel> _seleccionarMovimientoCommand;
    /// <summary>
    /// Opens the same movement detail screen as VerDetalleMovimientoCommand, with the same kind of
    /// argument built from the tapped item.
    /// </summary>
    public IMvxAsyncCommand<MovimientosFondosItemViewModel> SeleccionarMovimientoCommand => _seleccionarMovimientoCommand ?? (_seleccionarMovimientoCommand = new MvxAsyncCommand<MovimientosFondosItemViewModel>(
        async movimiento =>
        {
            await ExecuteSeleccionarMovimientoCommand(movimiento);
        }, movimiento =>
        {
            return CanExecuteSeleccionarMovimientoCommand();
        }, false));

    private async Task ExecuteSeleccionarMovimientoCommand(MovimientosFondosItemViewModel movimiento)
    {
        try
        {
            MovimientoFondoDetailViewModelArgs fromParameter = new MovimientoFondoDetailViewModelArgs
            {
                Movimiento = movimiento
            };

            await _navigationService.Navigate<MovimientoFondoDetailViewModel, MovimientoFondoDetailViewModelArgs>(fromParameter);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteSeleccionarMovimientoCommand()
    {
        return true;
    }

    private IMvxAsyncCommand<FondoItemViewModel> _verDetalleFondoCommand;
    /// <summary>
    /// Assigned to every fund item in Initialize. It passes the fund's key, ISIN, EsGestoraTalvotix
    /// flag and both balances, plus the account number from the argument.
    /// </summary>
    public IMvxAsyncCommand<FondoItemViewModel> VerDetalleFondoCommand => _verDetalleFondoCommand ?? (_verDetalleFondoCommand = new MvxAsyncCommand<FondoItemViewModel>(
        async fondo =>
        {
            await ExecuteVerDetalleFondoCommand(fondo);
        }, fondo =>
        {
            return CanExecuteVerDetalleFondoCommand();
        }, false));

    private async Task ExecuteVerDetalleFondoCommand(FondoItemViewModel fondo)
    {
        try
        {
            FondoInversionDetailViewModelArgs parameters = new FondoInversionDetailViewModelArgs()
            {
                ClaveValor = fondo.ClaveValor,
                CodigoISIN = fondo.CodigoISIN,
                NumCuenta = InputParameter.NumCuenta,
                EsGestoraTalvotix = fondo.EsGestoraTalvotix,
                SaldoParticipaciones = fondo.SaldoParticipaciones,
                SaldoPatrimonial = fondo.SaldoPatrimonial
            };

            await _navigationService.Navigate<FondoInversionDetailViewModel, FondoInversionDetailViewModelArgs>(parameters);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteVerDetalleFondoCommand()
    {
        return true;
    }

    private IMvxAsyncCommand<OrdenFondosListItemViewModel> _anularOrdenCommand;
    public IMvxAsyncCommand<OrdenFondosListItemViewModel> AnularOrdenCommand => _anularOrdenCommand ?? (_anularOrdenCommand = new MvxAsyncCommand<OrdenFondosListItemViewModel>(
        async orden =>
        {
            await ExecuteAnularOrdenCommand(orden);
        }, orden =>
        {
            return CanExecuteAnularOrdenCommand();
        }, false));

    /// <summary>
    /// Row-level cancel puts the order's NumOperacion into FondoNumber, whereas the menu's "Anular
    /// Orden" entry leaves FondoNumber unset.
    /// </summary>
    private async Task ExecuteAnularOrdenCommand(OrdenFondosListItemViewModel orden)
    {
        try
        {
            AnularOrdenFondosInversionViewModelArgs parameter = new AnularOrdenFondosInversionViewModelArgs()
            {
                CuentaNumber = InputParameter.NumCuenta,
                FondoNumber = orden.NumOperacion,
                Flat= _flat
            };

            await _navigationService.Navigate<AnularOrdenFondosInversionViewModel, AnularOrdenFondosInversionViewModelArgs>(parameter);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteAnularOrdenCommand()
    {
        return true;
    }

    /// <summary>
    /// Handles operation menu entries by matching their exact title text; any change to the titles
    /// sent for this context makes the entry fall to the default and do nothing.
    /// </summary>
    public override bool HandleOperationItemClicked(Enlace item)
    {
        switch (item.Titulo)
        {
            // Buy, sell and own transfer use the selected fund's key; navigation is not awaited so
            // the handler returns at once.
            case "Comprar fondo":
                // The buy, transfer and sell entries read FondoSeleccionado.ClaveValor directly,
                // so they expect a fund to be selected when the menu is used.
                var compraParameter = new CompraFondoInversionViewModelArgs()
                {
                    CuentaNumber = InputParameter.NumCuenta,
                    FondoNumber = FondoSeleccionado.ClaveValor,
                    Flat = _flat
                };

                _navigationService.Navigate<CompraFondoInversionViewModel, CompraFondoInversionViewModelArgs>(compraParameter);

                return true;

            case "Traspaso de fondos":
                var traspasarFondoParameter = new TraspasarFondoInversionViewModelArgs()
                { 
                    CuentaNumber = InputParameter.NumCuenta,
                    FondoNumber = FondoSeleccionado.ClaveValor,
                    Flat = _flat
                };

                _navigationService.Navigate<TraspasarFondoInversionViewModel, TraspasarFondoInversionViewModelArgs>(traspasarFondoParameter);

                return true;
            
            // External transfers and cancel-order from the menu pass only the account, not a fund.
            case "Traspaso externo de fondos":
                var traspasarFondoExternoParameter = new TraspasarFondoExternoInversionViewModelArgs()
                { 
                    CuentaNumber = InputParameter.NumCuenta,
                    Flat = _flat
                };

                _navigationService.Navigate<TraspasarFondoExternoInversionViewModel, TraspasarFondoExternoInversionViewModelArgs>(traspasarFondoExternoParameter);

                return true;

            case "Vender fondo":
                var venderFondoParameter = new VenderFondoInversionViewModelArgs()
                {
                    CuentaNumber = InputParameter.NumCuenta,
                    FondoNumber = FondoSeleccionado.ClaveValor,
                    Flat = _flat
                };

                _navigationService.Navigate<VenderFondoInversionViewModel, VenderFondoInversionViewModelArgs>(venderFondoParameter);

                return true;

            case "Anular Orden":
                var anularOrdenParameter = new AnularOrdenFondosInversionViewModelArgs()
                {
                    CuentaNumber = InputParameter.NumCuenta,
                    Flat = _flat
                };

                _navigationService.Navigate<AnularOrdenFondosInversionViewModel, AnularOrdenFondosInversionViewModelArgs>(anularOrdenParameter);

                return true;
            // Navigates but returns false, unlike the other handled entries.
            case "Buscador fondos":
                _navigationService.Navigate<BuscadorFondosViewModel>();
                return false;

            case "Comparador fondos":
                // Opens the comparison screen without arguments and, unlike "Buscador fondos",
                // reports the entry as handled.
                _navigationService.Navigate<ComparadorFondosViewModel>();
                return true;

            // Returning false reports the entry as not handled here.
            default:
                return false;
        }
    }
    #endregion

    private List<FondoItemViewModel> fondos;
    /// <summary>
    /// In this class it is set only in Initialize from the argument and is never reloaded.
    /// </summary>
    public List<FondoItemViewModel> Fondos
    {
        get => fondos;
        set => SetProperty(ref fondos, value);
    }

    private FondoItemViewModel fondoSeleccionado;
    /// <summary>
    /// In this class it is set only by ExecuteSeleccionarFondoCommand, after the tab collections
    /// are cleared. The tab loaders, the paging command and the operation-menu entries all read it.
    /// </summary>
    public FondoItemViewModel FondoSeleccionado
    {
        get => fondoSeleccionado;
        set => SetProperty(ref fondoSeleccionado, value);
    }



    private ObservableCollection<ItemGroup<OperacionesFondosItemViewModel>> movimientosPendientes;
    /// <summary>
    /// Null means not loaded, or loaded with nothing, for the current fund. The pending tab fetches
    /// in either state.
    /// </summary>
    public ObservableCollection<ItemGroup<OperacionesFondosItemViewModel>> MovimientosPendientes
    {
        get => movimientosPendientes;
        set => SetProperty(ref movimientosPendientes, value);
    }

    private ObservableCollection<ItemGroup<MovimientosFondosItemViewModel>> movimientos;
    /// <summary>
    /// Null means not loaded, or loaded with nothing, for the current fund. The movements tab
    /// fetches in either state.
    /// </summary>
    public ObservableCollection<ItemGroup<MovimientosFondosItemViewModel>> Movimientos
    {
        get => movimientos;
        set => SetProperty(ref movimientos, value);
    }


    private OrdenFondosListItemViewModel ordenSeleccionada;
    /// <summary>
    /// The last order whose detail was opened; only the order detail command sets it.
    /// </summary>
    public OrdenFondosListItemViewModel OrdenSeleccionada
    {
        get => ordenSeleccionada;
        set => SetProperty(ref ordenSeleccionada, value);
    }

    private bool isLoadingGeneral;
    /// <summary>
    /// Shared by fund selection and the three tab loaders, each clearing it in its finally. During
    /// a fund change the orders loader's finally runs before fund selection's own.
    /// </summary>
    public bool IsLoadingGeneral
    {
        get => isLoadingGeneral;
        set => SetProperty(ref isLoadingGeneral, value);
    }

    private bool isFilterVisible;
    /// <summary>
    /// Set true in Initialize and not changed elsewhere in this class.
    /// </summary>
    public bool IsFilterVisible
    {
        get => isFilterVisible;
        set => SetProperty(ref isFilterVisible, value);
    }

    /// <summary>
    /// The three tab flags are mutually exclusive: setting one true clears the other two. Clearing
    /// with false does not recurse because only a true value triggers the reset.
    /// </summary>
    private bool tabOrdenesSeleccionada;
    public bool TabOrdenesSeleccionada
    {
        get => tabOrdenesSeleccionada;
        set
        {
            SetProperty(ref tabOrdenesSeleccionada, value);

            if (value)
            {
                // The chained assignment clears the pending flag first, then the movements flag.
                // Each setter receives false and so clears nothing further.
                TabMovimientosSeleccionada = TabMovimientosPendientesSeleccionada = false;
            }
        }
    }

    private bool _TabMovimientosSeleccionada;
    public bool TabMovimientosSeleccionada
    {
        get => _TabMovimientosSeleccionada;
        set
        {
            SetProperty(ref _TabMovimientosSeleccionada, value);

            if (value)
            {
                TabOrdenesSeleccionada = TabMovimientosPendientesSeleccionada = false;
            }
        }
    }


    private bool _TabMovimientosPendientesSeleccionada;
    public bool TabMovimientosPendientesSeleccionada
    {
        get => _TabMovimientosPendientesSeleccionada;
        set
        {
            SetProperty(ref _TabMovimientosPendientesSeleccionada, value);

            if (value)
            {
                TabMovimientosSeleccionada = TabOrdenesSeleccionada = false;
            }
        }
    }

    private bool hayMovimientos;
    public bool HayMovimientos
    {
        get => hayMovimientos;
        set => SetProperty(ref hayMovimientos, value);
    }

    private bool _HayOrdenes;
    public bool HayOrdenes
    {
        get => _HayOrdenes;
        set => SetProperty(ref _HayOrdenes, value);
    }

    private ObservableCollection<KeyValueString> _filtrosAplicados;
    public ObservableCollection<KeyValueString> FiltrosAplicados
    {
        get { return _filtrosAplicados; }
        set { SetProperty(ref _filtrosAplicados, value); }
    }

    private bool noData;
    /// <summary>
    /// Shared by all three tabs. The CheckNoData methods and the tab loaders' catch blocks set it
    /// together with NoDataStr, so the last writer decides what is shown.
    /// </summary>
    public bool NoData
    {
        get { return noData; }
        set { SetProperty(ref noData, value); }
    }
}
