/*
 * Drives a funds screen: it loads the user's fund accounts into a carousel, selects one, and fills
 * four lists for the selected account (fund positions, orders, settled movements and pending
 * movements) from IFondosManager when their tab is chosen. Each list is cached in a property and
 * fetched only while it is null. Selecting a different account requests cancellation of pending
 * API calls, clears all four caches, and reloads the funds tab and the available operations. Tab
 * flags are kept exclusive by their setters, and UpdateNoDataStr reads them to pick the
 * empty-state text, while item view models receive this class's commands to open details, toggle
 * menus, page through orders or start a cancellation.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class FondosViewModel : BaseOperativesViewModel<FondosViewModelArgs>
    {
        public static readonly string ArgTabFondosVisible = "TabFondos";
        public static readonly string ArgTabOrdenesVisible = "TabOrdenes";
        
        // Parámetros
        private int pagina;
        /// <summary>
        /// Raw account DTOs from the global position, kept so detail and fund screens can be given
        /// the full account record matched by number; stays null when the position call returns no
        /// funds.
        /// </summary>
        private List<PosicionGlobalCuentaFondosPerfiladaDto> todosProductos;
        
        // Presentation Properties
        private PropiedadesFlat _flat;

        /// <summary>
        /// Backing fields for the commands below; each property getter creates its command on first
        /// access and reuses it, so every item view model shares the same instance.
        /// </summary>
        private IMvxAsyncCommand<CuentaFondoItemViewModel> _verDetalleProductoCommand;
        private IMvxAsyncCommand _seleccionarTabFondosInversionCommand;
        private IMvxAsyncCommand _seleccionarTabConsultasCommand;
        private IMvxAsyncCommand _seleccionarTabOrdenesCommand;
        private IMvxAsyncCommand _seleccionarTabMovimientosCommand;
        private IMvxAsyncCommand _seleccionarTabMovimientosPendientesCommand;
        private IMvxAsyncCommand<CuentaFondoItemViewModel> _seleccionarCuentaFondoCommand;
        private IMvxAsyncCommand<FondoItemViewModel> _seleccionarFondoCommand;
        private IMvxAsyncCommand<OrdenFondosListItemViewModel> _mostrarMenuOrdenesCommand;
        private IMvxAsyncCommand<OrdenFondosListItemViewModel> _VerDetalleOrdenesCommand;
        private IMvxAsyncCommand _verMasOrdenesCommand;
        private IMvxAsyncCommand<MovimientosFondosItemViewModel> _mostrarMenuMovimientoCommand;
        private IMvxAsyncCommand<MovimientosFondosItemViewModel> _verDetalleMovimientoCommand;
        private IMvxAsyncCommand<OperacionesFondosItemViewModel> _mostrarMenuMovimientoPendienteCommand;
        private IMvxAsyncCommand<OperacionesFondosItemViewModel> _verDetalleMovimientoPendienteCommand;
        private IMvxAsyncCommand<OrdenFondosListItemViewModel> _anularOrdenCommand;
        /// <summary>
        /// Carousel items, one per fund account, each wired to VerDetalleProductoCommand by
        /// MappingCuentaFondosItemViewModel.
        /// </summary>
        private List<CuentaFondoItemViewModel> cuentasFondos;
        private CuentaFondoItemViewModel cuentaFondoSeleccionada;
        /// <summary>
        /// Per-account caches: fondos, ordenes, _movimientosPendientes and movimientos are null
        /// until their tab loads them, and are reset to null on account change or on a load error
        /// so the next tab selection fetches again.
        /// </summary>
        private List<FondoItemViewModel> fondos;
        private FondoItemViewModel fondoSeleccionado;
        private ObservableCollection<ItemGroup<OrdenFondosListItemViewModel>> ordenes;
        private OrdenFondosListItemViewModel ordenSeleccionada;
        private ObservableCollection<ItemGroup<OperacionesFondosItemViewModel>> _movimientosPendientes;
        private ObservableCollection<ItemGroup<MovimientosFondosItemViewModel>> movimientos;
        /// <summary>
        /// Tab flags: tabFondosSeleccionada and _TabConsultasSeleccionada are the two top-level
        /// tabs, and the other three are sub-tabs under consultas; the property setters keep them
        /// exclusive.
        /// </summary>
        private bool tabFondosSeleccionada;
        private bool _TabConsultasSeleccionada;
        private bool tabOrdenesSeleccionada;
        private bool _TabMovimientosSeleccionada;
        private bool _TabMovimientosPendientesSeleccionada;
        private bool _isLoadingGeneral;
        /// <summary>
        /// verMas holds the server's more-pages flag for orders and drives CanExecute of
        /// VerMasOrdenesCommand; isBusyVerMas covers only the paging call, apart from
        /// IsLoadingGeneral.
        /// </summary>
        private bool verMas;
        private bool isBusyVerMas;
        /// <summary>
        /// True for the ParticularSoloConsulta login type; such users get pending movements instead
        /// of orders under the consultas tab.
        /// </summary>
        private bool soloConsulta;

        public FondosViewModel()
        {
        }

        /// <summary>
        /// Runs once when the screen starts: loads accounts and selects the first or requested one
        /// before reading the user type, then sets the funds tab, the empty-state text and
        /// analytics. IsBusy covers the whole sequence and is cleared in finally even when loading
        /// fails.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Falls back to a PropiedadesFlat with ProcessOrigin "todas las operativas" when
                // no input or no Flat was passed; this value is forwarded to every operation
                // screen opened from here.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "todas las operativas"};

                // Runs before SoloConsulta is set; the account selection inside it already loads
                // the funds tab.
                await CargarCuentasFondosCarrousel();

                SoloConsulta = App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.ParticularSoloConsulta;
                // Setting this flag clears every other tab flag through its setter, so the screen
                // always opens on the funds tab.
                TabFondosSeleccionada = true;

                // Called after the flags settle so the empty-state text matches the funds tab and
                // the loaded Fondos.
                UpdateNoDataStr();
                
                //ABODE
                InicioFondosAbode();
            }
            catch (Exception ex)
            {
                // Load failures go to the error handler with its second argument set to true,
                // unlike the command handlers below.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Loads fund accounts from the global position manager, maps them to carousel items, then
        /// selects an account through SeleccionarCuentaFondoCommand so the same cancellation, cache
        /// reset and loading apply as for a user tap. When no funds come back, CuentasFondos stays
        /// null and no account is selected.
        /// </summary>
        private async Task CargarCuentasFondosCarrousel()
        {
            var posicionGlobalManager = Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();
            var productosPorTipo = await posicionGlobalManager.ObtenerProductosPorTipo(new[] { "Inversion_FONDOS" });
            
            // Each level of the response is checked because any of them may be null; an empty fund
            // list is treated like no response.
            if (productosPorTipo != null
                && productosPorTipo.Inversion != null
                && productosPorTipo.Inversion.Fondos != null
                && productosPorTipo.Inversion.Fondos.Any())
            {
                // The DTO list is kept for later lookups by account number in the detail screens.
                todosProductos = productosPorTipo.Inversion.Fondos.ToList();
                CuentasFondos = MappingCuentaFondosItemViewModel(todosProductos);
            }

            // When a DisplayNumber was passed in, the account with that Numero is preselected. If
            // none matches, FirstOrDefault gives null; since nothing is selected yet, the
            // selection command sees no change and loads nothing.
            if (InputParameter?.DisplayNumber != null && CuentasFondos != null && CuentasFondos.Any())
            {
                var cuentaFondoSeleccionada = CuentasFondos?.Where(p => p.Numero == InputParameter.DisplayNumber).FirstOrDefault();
                // Going through the command instead of setting CuentaFondoSeleccionada directly
                // also loads the funds tab and the operations.
                await SeleccionarCuentaFondoCommand.ExecuteAsync(cuentaFondoSeleccionada);
            }
            else if (CuentasFondos?.Count > 0)
            {
                // Otherwise the first account, in server order, is selected.
                await SeleccionarCuentaFondoCommand.ExecuteAsync(CuentasFondos[0]);
            }

            // Runs the funds tab once more after selection; it fetches only while Fondos is null,
            // so an account whose first load came back empty is asked again, and with no account
            // only the empty-state text is updated.
            await SeleccionarTabFondosInversionCommand.ExecuteAsync();
        }

        /// <summary>
        /// Wraps each account DTO in a carousel item and hands it the shared
        /// VerDetalleProductoCommand; order is preserved, so index 0 is the first account the
        /// server returned.
        /// </summary>
        private List<CuentaFondoItemViewModel> MappingCuentaFondosItemViewModel(List<PosicionGlobalCuentaFondosPerfiladaDto> todosProductos)
        {
            List<CuentaFondoItemViewModel> tmp = new List<CuentaFondoItemViewModel>();
            foreach (PosicionGlobalCuentaFondosPerfiladaDto cuentaDto in todosProductos)
            {
                var cuenta = new CuentaFondoItemViewModel(cuentaDto);
                cuenta.VerDetalleProductoCommand = VerDetalleProductoCommand;
                tmp.Add(cuenta);
            }
            return tmp;
        }

        /// <summary>
        /// Builds one FondoItemViewModel per position, pairing each value with its localized label.
        /// Balances are converted to double and always shown in euros; participation counts are
        /// rounded to six decimals, e.g. 12.3456789 becomes 12.345679.
        /// </summary>
        private List<FondoItemViewModel> MappingFondoInversionItemViewModel(IEnumerable<PosicionCuentaFondoDto> fondos)
        {
            List<FondoItemViewModel> fondosItemViewModel = new List<FondoItemViewModel>();
            foreach (var fondoDto in fondos)
            {
                var fondoItem = new FondoItemViewModel();
                fondoItem.CodigoISIN = fondoDto?.CodigoISIN;
                fondoItem.ClaveValor = fondoDto?.CodigoValor;
                fondoItem.DescripcionFamilia = fondoDto?.DescripcionFamilia?.ToUpper();
                // A null Sostenible counts as not sustainable.
                fondoItem.Sostenible = (fondoDto.Sostenible == true);
                fondoItem.SaldoPatrimonial = new AmountViewModel(Convert.ToDouble(fondoDto.Saldo), "€");
                fondoItem.SaldoPatrimonialStr = GetLocalizedText("SaldoPatrimonial");
                fondoItem.Seleccionado = false;
                fondoItem.SeleccionarFondoCommand = SeleccionarFondoCommand;
                fondoItem.Nombre = fondoDto?.Nombre;
                fondoItem.SaldoParticipaciones = Math.Round(fondoDto.SaldoParticipaciones, 6);
                // The localized format receives the rounded count, so the text and
                // SaldoParticipaciones agree.
                fondoItem.SaldoParticipacionesStr = string.Format(GetLocalizedText("SaldoParticipacionesStr"), Math.Round(fondoDto.SaldoParticipaciones, 6));
                fondoItem.ValorParticipaciones = GetLocalizedText("ValorParticipacionesStr");
                fondoItem.NumeroParticipacionesStr = GetLocalizedText("NumeroParticipacionesStr");
                fondoItem.ValorLiquidativo = fondoDto.ValorLiquidativo;
                // The liquidation value label embeds the balance date as dd/MM/yyyy.
                fondoItem.ValorLiquidativoStr = string.Format(GetLocalizedText("ValorLiquidativoStr"), $"{fondoDto?.FechaSaldoPatrimonial.ToString("dd/MM/yyyy")}");
                fondoItem.EsGestoraTalvotix = fondoDto.EsGestoraTalvotix;
                fondoItem.MovimientosPendientes = fondoDto.InversionPendiente;
                fondoItem.MovimientosPendientesStr = GetLocalizedText("MovimientosPendientesStr");
                fondoItem.NivelRiesgoTitle = GetLocalizedText("Riesgo");
                // Risk level is shown out of seven, e.g. 4 gives "4/7"; a missing level shows "-".
                fondoItem.NivelRiesgoStr = fondoDto?.NivelRiesgo == null ? "-" : $"{fondoDto?.NivelRiesgo}/7";
                fondoItem.FechaSaldoPatrimonial = fondoDto?.FechaSaldoPatrimonial.ToString("dd/MM/yyyy");
                fondoItem.FechaSaldoPatrimonialTitle = GetLocalizedText("Fecha");
                fondoItem.MensajeRiesgo = GetLocalizedText("MensajeRiesgo");
                // A zero balance gives false, the same as a negative one.
                fondoItem.MovimientoPositivo = fondoDto.Saldo > 0;
                fondosItemViewModel.Add(fondoItem);
            }
            return fondosItemViewModel;
        }
        
        /// <summary>
        /// Turns order DTOs into list items and groups them by operation day. Returns an empty
        /// collection, not null, when the input has no orders; callers decide whether to store it.
        /// </summary>
        private ObservableCollection<ItemGroup<OrdenFondosListItemViewModel>> MappingOrdenFondosListItemViewModel(IEnumerable<OrdenesFondosDto> ordenesFondos)
        {
            var ordenesTmp = new List<OrdenFondosListItemViewModel>();
            var ordenes = new ObservableCollection<ItemGroup<OrdenFondosListItemViewModel>>();

            foreach (var ordenFondo in ordenesFondos)
            {
                // Splits the enum name into words by inserting a space before each inner capital
                // or digit, e.g. TraspasoExterno becomes "Traspaso Externo". Cancellation actions
                // wrap that text in the localized AnulacionFormat.
                var operacion = (ordenFondo.TipoAccion == TipoAccionFondo.Anulacion)
                    ? string.Format(GetLocalizedText("AnulacionFormat"), Regex.Replace(ordenFondo.Tipo.ToString(), @"(\B[A-Z0-9])", " $1"))
                    : Regex.Replace(ordenFondo.Tipo.ToString(), @"(\B[A-Z0-9])", " $1");

                // An order is cancellable only when the server allows it and the user logs in as
                // Particular, so ParticularSoloConsulta users never get the action. Orders without
                // a date get a fixed fallback date so they still have a group key.
                var orden = new OrdenFondosListItemViewModel
                {
                    EsAnulable = ((ordenFondo.PermiteAnulacion) && App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.Particular),
                    EstadoOperacion = ordenFondo.Estado,
                    FechaOperacion = ordenFondo.FechaOperacion ?? new DateTime(1900,1,1),
                    TipoAccion = ordenFondo.TipoAccion,
                    Operacion = operacion,
                    NombreFondo = ordenFondo.NombreFondoOrigen,
                    Importe = new AmountViewModel(Convert.ToDouble(ordenFondo.Importe), ordenFondo.SimboloMoneda) ,
                    NumOperacion = ordenFondo.IdOperacion.ToString(),
                    IsOpReembolso = ordenFondo.Tipo == TipoOperacionFondos.Reembolso,
                    IsOpSuscripcion = ordenFondo.Tipo == TipoOperacionFondos.Suscripcion,
                    IsOpTraspaso = ordenFondo.Tipo == TipoOperacionFondos.Traspaso || ordenFondo.Tipo == TipoOperacionFondos.TraspasoExterno,
                    MostrarMenuOrdenesCommand = MostrarMenuOrdenesCommand,
                    MovimientoPositivo = ordenFondo.Importe > 0
                };
                
                // Only subscriptions, redemptions and both kinds of transfer get the item menu and
                // a detail action; other operation types keep MenuVisible unset.
                if (orden.IsOpReembolso || orden.IsOpSuscripcion || orden.IsOpTraspaso)
                {
                    orden.MenuVisible = true;
                    orden.VerDetalleCommand = VerDetalleOrdenesCommand;
                    orden.VerDetalle = GetLocalizedText("VerDetalle");
                }

                // The cancel action is attached only to cancellable orders, so other items keep a
                // null AnularCommand.
                if (orden.EsAnulable)
                {
                    orden.AnularCommand = AnularOrdenCommand;
                    orden.Anular = GetLocalizedText("Anular");
                }

                ordenesTmp.Add(orden);
            }

            // Group keys use the culture from the localization service, not the thread culture.
            var locService = Mvx.IoCProvider.Resolve<ILocalizationService>();
            IFormatProvider culture = new CultureInfo(locService.GetCurrentCulture());
            // The key is the date as "dd MMM yy", upper-cased with dots removed, so a month
            // abbreviation written with a trailing dot such as "sept." becomes "SEPT". GroupBy
            // keeps first-seen order, so groups follow the order the server returned.
            var ordenesAgrupadas = ordenesTmp?.GroupBy(m => m.FechaOperacion.ToString("dd MMM yy", culture).ToUpper().Replace(".", ""));

            if (ordenesAgrupadas != null && ordenesAgrupadas.Any())
            {
                // Each group's Key is the day text; AddOrdenesToGroup later matches incoming pages
                // against existing groups by that Key.
                ordenes = new ObservableCollection<ItemGroup<OrdenFondosListItemViewModel>>(ordenesAgrupadas?.Select(m => new ItemGroup<OrdenFondosListItemViewModel>(0, m.Key, m.AsEnumerable())));
            }

            return ordenes;
        }
        
        /// <summary>
        /// Maps settled movements to items and groups them by day the same way as orders. Null or
        /// empty input gives an empty collection. Unlike orders, amounts are always in euros, and
        /// most DTO fields are assigned directly.
        /// </summary>
        public ObservableCollection<ItemGroup<MovimientosFondosItemViewModel>> MappingMovimientosFondosItemViewModel(IEnumerable<MovimientoSaldoFondosDto> movimientos)
        {
            // Starts empty so callers never receive null.
            var movs = new ObservableCollection<ItemGroup<MovimientosFondosItemViewModel>>();

            List<MovimientosFondosItemViewModel> movimientosTmp = new List<MovimientosFondosItemViewModel>();
            // Grouping runs only inside this branch, so missing input leaves the collection empty.
            if (movimientos != null && movimientos.Any())
            {
                foreach (var movimiento in movimientos)
                {
                    // FechaOperacionShort and SaldoParticipacionesStr are formatted with the
                    // thread's current culture, while the group key below uses the localization
                    // service culture. SaldoParticipacionesStr formats the unrounded balance with
                    // N6, six decimals with group separators.
                    var movimientoItem = new MovimientosFondosItemViewModel
                    {
                        CodigoValor = movimiento.CodigoValor,
                        Comision = movimiento.Comision,
                        Cuenta = movimiento.Cuenta,
                        FechaAdquisicion = movimiento.FechaAdquisicion,
                        FechaOperacion = movimiento.FechaOperacion,
                        FechaOperacionStr = movimiento.FechaOperacion.ToString("dd/MM/yyyy"),
                        FechaOperacionShort = movimiento.FechaOperacion.ToString("dd MMM").ToUpper().Replace(".", ""),
                        FechaValor = movimiento.FechaValor,
                        FechaValorLiquidativo = movimiento.FechaValorLiquidativo,
                        Importe = new AmountViewModel(Convert.ToDouble(movimiento.Importe), "€"),
                        ImporteAdquisicion = movimiento.ImporteAdquisicion,
                        ImporteParticipacion = movimiento.ImporteParticipacion,
                        ISIN = movimiento.ISIN,
                        MaximoReembolso = movimiento.MaximoReembolso,
                        NombreFondo = movimiento.NombreFondo,
                        NumeroParticipaciones = Math.Round(movimiento.NumeroParticipaciones, 6),
                        Retencion = movimiento.Retencion,
                        Saldo = movimiento.Saldo,
                        SaldoParticipaciones = Math.Round(movimiento.SaldoParticipaciones, 6),
                        SaldoParticipacionesStr = movimiento.SaldoParticipaciones.ToString("N6"),
                        TipoOperacion = movimiento.TipoOperacion,
                        ValorLiquidativo = movimiento.ValorLiquidativo,
                        MostrarMenuMovimientoCommand = MostrarMenuMovimientoCommand,
                        VerDetalleMovimientoCommand = VerDetalleMovimientoCommand,
                        VerDetalleMovimiento = GetLocalizedText("VerDetalle"),
                        MovimientoPositivo = movimiento.Importe > 0
                    };
                    movimientosTmp.Add(movimientoItem);
                }

                var locService = Mvx.IoCProvider.Resolve<ILocalizationService>();
                IFormatProvider culture = new CultureInfo(locService.GetCurrentCulture());
                // Same day key as the orders: "dd MMM yy" in the service culture, upper-cased,
                // dots removed.
                var movimientosAgrupados = movimientosTmp?.GroupBy(m => m.FechaOperacion.ToString("dd MMM yy", culture)
                    .ToUpper()
                    .Replace(".", ""));
                
                if (movimientosAgrupados != null && movimientosAgrupados.Any())
                {
                    movs = new ObservableCollection<ItemGroup<MovimientosFondosItemViewModel>>(movimientosAgrupados?.Select(m => new ItemGroup<MovimientosFondosItemViewModel>(0, m.Key, m.AsEnumerable())));
                }
            }
            return movs;
        }

        /// <summary>
        /// Same mapping and day grouping for pending operations, but each item keeps its own
        /// currency symbol. Null or empty input gives an empty collection.
        /// </summary>
        public ObservableCollection<ItemGroup<OperacionesFondosItemViewModel>> MappingMovimientosPendientesFondosItemViewModel(IEnumerable<OperacionesPendientesDto> operaciones)
        {
            var movsPend = new ObservableCollection<ItemGroup<OperacionesFondosItemViewModel>>();

            List<OperacionesFondosItemViewModel> movimientosTmp = new List<OperacionesFondosItemViewModel>();
            if (operaciones != null && operaciones.Any())
            {
                foreach (var movimiento in operaciones)
                {
                    // NombreFondoDestinoStr is filled from a localized format only when a
                    // destination fund name exists; otherwise it is an empty string.
                    var tmpMovimiento = new OperacionesFondosItemViewModel()
                    {
                        Cuenta = movimiento.Cuenta,
                        FechaOperacion = movimiento.FechaOperacion,
                        FechaOperacionStr = movimiento.FechaOperacion.ToString("dd/MM/yyyy"),
                        FechaOperacionShort = movimiento.FechaOperacion.ToString("dd MMM").ToUpper().Replace(".", ""),
                        FechaOrden = movimiento.FechaOrden,
                        IdFondo = movimiento.IdFondo,
                        IdMovimiento = movimiento.IdMovimiento,
                        Importe = new AmountViewModel(Convert.ToDouble(movimiento.Importe), movimiento.SimboloMoneda),
                        ImporteValoradoParticipacionesSolicitudTraspaso = movimiento.ImporteValoradoParticipacionesSolicitudTraspaso,
                        Isin = movimiento.Isin,
                        IsinDestino = movimiento.IsinDestino,
                        NombreAbreviado = movimiento.NombreAbreviado,
                        NombreFondo = movimiento.NombreFondo,
                        NombreFondoDestino = movimiento.NombreFondoDestino,
                        NombreFondoDestinoStr = !String.IsNullOrEmpty(movimiento.NombreFondoDestino) ?  string.Format(GetLocalizedText("NombreFondoDestinoStr"), movimiento.NombreFondoDestino) :"",
                        NombreFondoDestinoOrigenEnTraspasoAbreviado = movimiento.NombreFondoDestinoOrigenEnTraspasoAbreviado,
                        Operacion = movimiento.Operacion,
                        ParticipacionesSolicitudTraspaso = movimiento.ParticipacionesSolicitudTraspaso,
                        SimboloMoneda = movimiento.SimboloMoneda,
                        MostrarMenuMovimientoPendienteCommand = MostrarMenuMovimientoPendienteCommand,
                        VerDetalleMovimientoPendienteCommand = VerDetalleMovimientoPendienteCommand,
                        VerDetalleMovimientoPendiente = GetLocalizedText("VerDetalle"),
                        MovimientoPositivo = movimiento.Importe > 0
                    };
                    movimientosTmp.Add(tmpMovimiento);
                }

                var locService = Mvx.IoCProvider.Resolve<ILocalizationService>();
                IFormatProvider culture = new CultureInfo(locService.GetCurrentCulture());
                var movimientosAgrupados = movimientosTmp?.GroupBy(m => m.FechaOperacion.ToString("dd MMM yy", culture)
                    .ToUpper()
                    .Replace(".", ""));
                
                if (movimientosAgrupados != null && movimientosAgrupados.Any())
                {
                    movsPend = new ObservableCollection<ItemGroup<OperacionesFondosItemViewModel>>(movimientosAgrupados?.Select(m => new ItemGroup<OperacionesFondosItemViewModel>(0, m.Key, m.AsEnumerable())));
                }
            }
            return movsPend;
        }

        /// <summary>
        /// Handles taps on operation menu entries by their literal Titulo text. The first five
        /// entries open an operation screen for the selected account and need
        /// CuentaFondoSeleccionada to be set; navigation is started without awaiting. Returns true
        /// when the title was handled; unmatched titles return false, and "Buscador fondos" also
        /// returns false after navigating.
        /// </summary>
        public override bool HandleOperationItemClicked(Enlace item)
        {
            switch (item.Titulo)
            {
                // Operativa de Fondos de Inversión
                case "Comprar fondo":
                    // Each operation screen receives the selected account number and the Flat set
                    // in Initialize.
                    var compraFondoInversionArgument = new CompraFondoInversionViewModelArgs { CuentaNumber = CuentaFondoSeleccionada.Numero, Flat = _flat };
                    _navigationService.Navigate<CompraFondoInversionViewModel, CompraFondoInversionViewModelArgs>(compraFondoInversionArgument);
                    break;
                case "Traspaso de fondos":
                    var traspasarFondoInversionArgument = new TraspasarFondoInversionViewModelArgs { CuentaNumber = CuentaFondoSeleccionada.Numero, Flat = _flat };
                    _navigationService.Navigate<TraspasarFondoInversionViewModel, TraspasarFondoInversionViewModelArgs>(traspasarFondoInversionArgument);
                    break;
                case "Traspaso externo de fondos":
                    var traspasarFondoExternoInversionArgument = new TraspasarFondoExternoInversionViewModelArgs { CuentaNumber = CuentaFondoSeleccionada.Numero, Flat = _flat };
                    _navigationService.Navigate<TraspasarFondoExternoInversionViewModel, TraspasarFondoExternoInversionViewModelArgs>(traspasarFondoExternoInversionArgument);
                    break;
                case "Vender fondo":
                    var venderFondoInversionArgument = new VenderFondoInversionViewModelArgs { CuentaNumber = CuentaFondoSeleccionada.Numero, Flat = _flat };
                    _navigationService.Navigate<VenderFondoInversionViewModel, VenderFondoInversionViewModelArgs>(venderFondoInversionArgument);
                    break;
                // operativas de orden//
                case "Anular Orden":
                    // Unlike AnularOrdenCommand, this entry passes no FondoNumber, only the
                    // account number and Flat.
                    var anularOrdenFondoInversionArgument = new AnularOrdenFondosInversionViewModelArgs { CuentaNumber = CuentaFondoSeleccionada.Numero, Flat = _flat };
                    _navigationService.Navigate<AnularOrdenFondosInversionViewModel, AnularOrdenFondosInversionViewModelArgs>(anularOrdenFondoInversionArgument);
                    break;
                // Buscador Fondos
                case "Buscador fondos":
                    _navigationService.Navigate<BuscadorFondosViewModel>();
                    return false;
                // comparador fondos
                case "Comparador fondos":
                    _navigationService.Navigate<ComparadorFondosViewModel>();
                    break;
                default:
                    return false;
            }
            return true;
        }

        #region VerDetalleProductoCommand
        public IMvxAsyncCommand<CuentaFondoItemViewModel> VerDetalleProductoCommand
        {
            get
            {
                // Created on first access and cached, so every carousel item shares one instance.
                return _verDetalleProductoCommand ?? (_verDetalleProductoCommand = new MvxAsyncCommand<CuentaFondoItemViewModel>(async (cuentaFondo) => await ExecuteVerDetalleProductoCommand(cuentaFondo), (cuentaFondo) => CanExecuteVerDetalleProductoCommand()));
            }
        }

        /// <summary>
        /// Opens the account detail with the tapped account and the current Fondos, which belongs
        /// to the selected account and is null when its funds tab has no data.
        /// </summary>
        private async Task ExecuteVerDetalleProductoCommand(CuentaFondoItemViewModel cuentaFondo)
        {
            try
            {
                var cuentaFondoDetailViewModelArgs = new CuentaFondoDetailViewModelArgs { CuentaFondo = cuentaFondo, Fondos = this.Fondos };
                await _navigationService.Navigate<CuentaFondoDetailViewModel, CuentaFondoDetailViewModelArgs>(cuentaFondoDetailViewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVerDetalleProductoCommand()
        {
            return true;
        }
        #endregion

        #region SeleccionarTabFondosInversionCommand
        public IMvxAsyncCommand SeleccionarTabFondosInversionCommand
        {
            get
            {
                return _seleccionarTabFondosInversionCommand ?? (_seleccionarTabFondosInversionCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTabFondosInversionCommand(), () => CanExecuteSeleccionarTabFondosInversionCommand()));
            }
        }

        /// <summary>
        /// Shows the funds tab and fetches positions for the selected account only while Fondos is
        /// null; a cached list is reused. With no selected account nothing is fetched. On failure
        /// Fondos is cleared and the generic NoDataStr is set before the error handler runs, so the
        /// next selection retries.
        /// </summary>
        private async Task ExecuteSeleccionarTabFondosInversionCommand()
        {
            try
            {
                // IsLoadingGeneral is shared by all tab commands and the account switch; whichever
                // finally runs first clears it, even while an outer account switch is still
                // loading operations.
                IsLoadingGeneral = true;
                TabFondosSeleccionada = true;

                if (Fondos == null)
                {
                    if (CuentaFondoSeleccionada != null)
                    {
                        var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
                        var responseFondos = await fondosManager.ObtenerPosicionesCuentaFondo(CuentaFondoSeleccionada.Numero);
                        // An empty position list is stored as null, so UpdateNoDataStr shows the
                        // funds empty text.
                        if (responseFondos != null && responseFondos.Fondos != null && responseFondos.Fondos.Any())
                        {
                            Fondos = MappingFondoInversionItemViewModel(responseFondos.Fondos);
                        }
                        else
                        {
                            Fondos = null;
                        }
                    }
                }

                // Runs after loading so the text reflects the final Fondos.
                UpdateNoDataStr();
            }
            catch (Exception ex)
            {
                // On error the generic NoDataStr is set directly, bypassing UpdateNoDataStr.
                Fondos = null;                
                NoDataStr = GetLocalizedText("NoDataStr");
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }

        private bool CanExecuteSeleccionarTabFondosInversionCommand()
        {
            return true;
        }
        #endregion

        #region SeleccionarTabConsultasCommand
        public IMvxAsyncCommand SeleccionarTabConsultasCommand
        {
            get
            {
                return _seleccionarTabConsultasCommand ?? (_seleccionarTabConsultasCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTabConsultasCommand(), () => CanExecuteSeleccionarTabConsultasCommand()));
            }
        }

        /// <summary>
        /// The consultas tab has no list of its own: it marks itself selected and then opens
        /// orders, or pending movements for ParticularSoloConsulta users.
        /// </summary>
        private async Task ExecuteSeleccionarTabConsultasCommand()
        {
            try
            {
                // Set first: the sub-tab commands' UpdateNoDataStr shows sub-tab texts only while
                // this flag is true, and its setter clears the funds tab.
                TabConsultasSeleccionada = true;

                if (SoloConsulta)
                {
                    await SeleccionarTabMovimientosPendientesCommand.ExecuteAsync();
                }
                else
                {
                    await SeleccionarTabOrdenesCommand.ExecuteAsync();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarTabConsultasCommand()
        {
            return true;
        }
        #endregion

        #region SeleccionarTabOrdenesCommand
        public IMvxAsyncCommand SeleccionarTabOrdenesCommand
        {
            get
            {
                return _seleccionarTabOrdenesCommand ?? (_seleccionarTabOrdenesCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTabOrdenesCommand(), () => CanExecuteSeleccionarTabOrdenesCommand()));
            }
        }

        /// <summary>
        /// Loads the first page of orders for the selected account while Ordenes is null and stores
        /// the server's VerMas flag to enable paging. Needs CuentaFondoSeleccionada to be set.
        /// Errors clear Ordenes and show the generic empty text.
        /// </summary>
        private async Task ExecuteSeleccionarTabOrdenesCommand()
        {
            try
            {
                IsLoadingGeneral = true;
                TabOrdenesSeleccionada = true;

                if (Ordenes == null)
                {
                    var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
                    // Pagina 0 is the first page; later pages come from VerMasOrdenesCommand,
                    // which continues from the pagina field.
                    GetOrdenesFondosRequest dataRequest = new GetOrdenesFondosRequest
                    {
                        Cuentas = new List<string> {CuentaFondoSeleccionada.Numero}, 
                        Pagina = 0
                    };
                    var response = await fondosManager.ObtenerOrdenes(dataRequest);
                    if (response?.OrdenesFondos != null && response.OrdenesFondos.Any())
                    {
                        // VerMas is updated only when orders come back; an empty reply leaves the
                        // previous flag.
                        VerMas = response.VerMas;
                        Ordenes = MappingOrdenFondosListItemViewModel(response.OrdenesFondos);
                    }
                    else
                    {
                        Ordenes = null;
                    }
                }

                UpdateNoDataStr();
            }
            catch (Exception ex)
            {
                Ordenes = null;                
                NoDataStr = GetLocalizedText("NoDataStr");
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }

        private bool CanExecuteSeleccionarTabOrdenesCommand()
        {
            // Disabled for ParticularSoloConsulta users, matching the consultas tab sending them
            // to pending movements.
            return !SoloConsulta;
        }
        #endregion

        #region SeleccionarTabMovimientosCommand
        public IMvxAsyncCommand SeleccionarTabMovimientosCommand
        {
            get
            {
                return _seleccionarTabMovimientosCommand ?? (_seleccionarTabMovimientosCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTabMovimientosCommand(), () => CanExecuteSeleccionarTabMovimientosCommand()));
            }
        }

        /// <summary>
        /// Same pattern for settled movements: fetched once per account while Movimientos is null,
        /// an empty reply stored as null, a failure clearing the list and showing the generic empty
        /// text.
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
                    var responseMovimientos = await fondosManager.ObtenerMovimientosSaldoFondo(CuentaFondoSeleccionada.Numero);
                    if (responseMovimientos?.Movimientos != null && responseMovimientos.Movimientos.Any())
                    {
                        var movimientos = MappingMovimientosFondosItemViewModel(responseMovimientos.Movimientos.ToList());
                        Movimientos = movimientos;
                    }
                    else
                    {
                        Movimientos = null;
                    }
                }

                UpdateNoDataStr();
            }
            catch (Exception ex)
            {
                Movimientos = null;
                NoDataStr = GetLocalizedText("NoDataStr");
                await HandleTalvotixError(ex);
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
        #endregion

        #region SeleccionarTabMovimientosPendientesCommand
        public IMvxAsyncCommand SeleccionarTabMovimientosPendientesCommand
        {
            get
            {
                return _seleccionarTabMovimientosPendientesCommand ?? (_seleccionarTabMovimientosPendientesCommand = new MvxAsyncCommand(async () => await ExecuteSeleccionarTabMovimientosPendientesCommand(), () => CanExecuteSeleccionarTabMovimientosPendientesCommand()));
            }
        }

        /// <summary>
        /// Pending movements follow the same pattern; the manager's two extra arguments are passed
        /// as empty strings.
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
                    var responseMovimientos = await fondosManager.ObtenerMovimientosPendientesSaldoFondo(CuentaFondoSeleccionada.Numero, "", "");
                    if (responseMovimientos?.Movimientos != null && responseMovimientos.Movimientos.Any())
                    {
                        var movimientos = MappingMovimientosPendientesFondosItemViewModel(responseMovimientos.Movimientos.ToList());
                        MovimientosPendientes = movimientos;
                    }
                    else
                    {
                        MovimientosPendientes = null;
                    }
                }
                UpdateNoDataStr();
            }
            catch (Exception ex)
            {
                MovimientosPendientes = null;
                NoDataStr = GetLocalizedText("NoDataStr");
                await HandleTalvotixError(ex);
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
        #endregion

        #region SeleccionarCuentaFondoCommand
        public IMvxAsyncCommand<CuentaFondoItemViewModel> SeleccionarCuentaFondoCommand
        {
            get
            {
                // The extra true argument allows concurrent executions in MvvmCross, so a second
                // account tap can start while an earlier run is still awaiting.
                return _seleccionarCuentaFondoCommand ?? (_seleccionarCuentaFondoCommand = new MvxAsyncCommand<CuentaFondoItemViewModel>(async (cuentaFondo) => await ExecuteSeleccionarCuentaFondoCommand(cuentaFondo), (cuentaFondo) => CanExecuteSeleccionarCuentaFondoCommand(), true));
            }
        }
        
        /// <summary>
        /// Switches the selected account. Re-selecting the current one skips all work but still
        /// runs the finally block. For a new account it requests cancellation of pending API calls
        /// through ApiSettings, resets paging and all four caches, loads the funds tab, then loads
        /// operations when the account is operable. A cancellation raised at either token check
        /// ends the run without an error message.
        /// </summary>
        private async Task ExecuteSeleccionarCuentaFondoCommand(CuentaFondoItemViewModel cuentaFondo)
        {
            try
            {
                if (cuentaFondo != CuentaFondoSeleccionada)
                {
                    ApiSettings.CancelApiCalls();
                    var cancellationToken = ApiSettings.CancelTokenSource.Token;
                    // Kept in the inherited _cancellationToken field as well as locally for the
                    // checks below.
                    _cancellationToken = cancellationToken;

                    // Paging restarts at 0 because orders will be reloaded from the first page for
                    // the new account.
                    pagina = 0;
                    IsLoadingGeneral = true;
                    IsOperationsVisible = false;
                    CuentaFondoSeleccionada = cuentaFondo;
                    // Clearing the caches makes each tab command fetch again for the new account.
                    Fondos = null;
                    Ordenes = null;
                    Movimientos = null;
                    MovimientosPendientes = null;

                    // Stops here if the token was already cancelled, before any request for the
                    // new account.
                    cancellationToken.ThrowIfCancellationRequested();

                    await SeleccionarTabFondosInversionCommand.ExecuteAsync();

                    // Non-operable accounts get no operations.
                    if (CuentaFondoSeleccionada.EsOperable)
                    {
                        var tmpProductsManager = Mvx.IoCProvider.Resolve<IProductsManager>();
                        Operations = await tmpProductsManager.GetOperationsByContextoOperacion(ContextoOperacion.Fondos, false, true);
                    }
                    else
                    {
                        Operations = null;
                    }

                    // Checked again after the awaits, so a run whose token was cancelled while
                    // loading ends through the empty OperationCanceledException handler.
                    cancellationToken.ThrowIfCancellationRequested();
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsLoadingGeneral = false;
                // Operations become visible again after success, error or cancellation alike.
                IsOperationsVisible = true;
            }
        }

        private bool CanExecuteSeleccionarCuentaFondoCommand()
        {
            return true;
        }
        #endregion

        #region SeleccionarFondoCommand
        public IMvxAsyncCommand<FondoItemViewModel> SeleccionarFondoCommand
        {
            get
            {
                return _seleccionarFondoCommand ?? (_seleccionarFondoCommand = new MvxAsyncCommand<FondoItemViewModel>(async (fondo) => await ExecuteSeleccionarFondoCommand(fondo), (fondo) => CanExecuteSeleccionarFondoCommand()));
            }
        }
        
        /// <summary>
        /// Marks the tapped fund as selected and opens the fund screen with the loaded positions,
        /// the account number, every account DTO and whether the account is operable.
        /// </summary>
        private async Task ExecuteSeleccionarFondoCommand(FondoItemViewModel fondo)
        {
            try
            {
                FondoSeleccionado = fondo;
                var fondosInversionViewModelArgs = new FondosInversionViewModelArgs { FondoSeleccionado = FondoSeleccionado, Fondos = this.Fondos, NumCuenta = CuentaFondoSeleccionada.Numero, TodosProductos = todosProductos, EsOperable = CuentaFondoSeleccionada.EsOperable};
                await _navigationService.Navigate<FondosInversionViewModel, FondosInversionViewModelArgs>(fondosInversionViewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarFondoCommand()
        {
            return true;
        }
        #endregion

        #region MostrarMenuOrdenesCommand
        public IMvxAsyncCommand<OrdenFondosListItemViewModel> MostrarMenuOrdenesCommand
        {
            get
            {
                return _mostrarMenuOrdenesCommand ?? (_mostrarMenuOrdenesCommand = new MvxAsyncCommand<OrdenFondosListItemViewModel>(async (seleccion) => await ExecuteMostrarMenuOrdenesCommand(seleccion)));
            }
        }

        /// <summary>
        /// Toggles the item's menu, waits three seconds and then hides it, so an open menu closes
        /// itself; tapping again within that window hides it at once, and the pending delay sets it
        /// hidden again later.
        /// </summary>
        private async Task ExecuteMostrarMenuOrdenesCommand(OrdenFondosListItemViewModel seleccion)
        {
            try
            {
                seleccion.MostrarMenuOrdenesVisible = !seleccion.MostrarMenuOrdenesVisible;
                await Task.Delay(3000);
                seleccion.MostrarMenuOrdenesVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        #endregion

        #region VerDetalleOrdenesCommand
        public IMvxAsyncCommand<OrdenFondosListItemViewModel> VerDetalleOrdenesCommand
        {
            get
            {
                return _VerDetalleOrdenesCommand ?? (_VerDetalleOrdenesCommand = new MvxAsyncCommand<OrdenFondosListItemViewModel>(async (orden) => await ExecuteVerDetalleOrdenesCommand(orden)));
            }
        }

        private async Task ExecuteVerDetalleOrdenesCommand(OrdenFondosListItemViewModel orden)
        {
            try
            {
                if (OrdenSeleccionada != orden)
                {
                    OrdenSeleccionada = orden;
                }

                if (ordenSeleccionada.IsOperacionSuscripcion())
                {
                    var detalleOrdenSuscripcionFondoViewModelArgs = new DetalleOrdenSuscripcionFondoViewModelArgs { CuentaFondo = todosProductos.Where(p => p.Numero == CuentaFondoSeleccionada.Numero).FirstOrDefault(), NumOperacion = this.OrdenSeleccionada.NumOperacion, NumCuenta = this.CuentaFondoSeleccionada.Numero, FechaOperacion = this.OrdenSeleccionada.FechaOperacion, TipoOperacion = this.OrdenSeleccionada.Operacion, Anulable = this.OrdenSeleccionada.EsAnulable, EstadoOperacion = this.OrdenSeleccionada.EstadoOperacion, TipoAccion = this.OrdenSeleccionada.TipoAccion, NombreFondo = this.OrdenSeleccionada.NombreFondo };
                    await _navigationService.Navigate<DetalleOrdenSuscripcionFondoViewModel, DetalleOrdenSuscripcionFondoViewModelArgs>(detalleOrdenSuscripcionFondoViewModelArgs);
                }
                else if (ordenSeleccionada.IsOperacionReembolso())
                {
                    var detalleOrdenReembolsoFondoViewModelArgs = new DetalleOrdenReembolsoFondoViewModelArgs { CuentaFondo = todosProductos.Where(p => p.Numero == CuentaFondoSeleccionada.Numero).FirstOrDefault(), NumOperacion = this.OrdenSeleccionada.NumOperacion, NumCuenta = this.CuentaFondoSeleccionada.Numero, FechaOperacion = this.OrdenSeleccionada.FechaOperacion, TipoOperacion = this.OrdenSeleccionada.Operacion, Anulable = this.OrdenSeleccionada.EsAnulable, EstadoOperacion = this.OrdenSeleccionada.EstadoOperacion, TipoAccion = this.OrdenSeleccionada.TipoAccion, NombreFondo = this.OrdenSeleccionada.NombreFondo };
                    await _navigationService.Navigate<DetalleOrdenReembolsoFondoViewModel, DetalleOrdenReembolsoFondoViewModelArgs>(detalleOrdenReembolsoFondoViewModelArgs);
                }
                else if (ordenSeleccionada.IsOperacionTraspaso())
                {
                    var detalleOrdenTraspasoFondoViewModelArgs = new DetalleOrdenTraspasoFondoViewModelArgs {   CuentaFondo = todosProductos.Where(p => p.Numero == CuentaFondoSeleccionada.Numero).FirstOrDefault(), NumOperacion = this.OrdenSeleccionada.NumOperacion, NumCuenta = this.CuentaFondoSeleccionada.Numero, FechaOperacion = this.OrdenSeleccionada.FechaOperacion, TipoOperacion = this.OrdenSeleccionada.Operacion, Anulable = this.OrdenSeleccionada.EsAnulable, EstadoOperacion = this.OrdenSeleccionada.EstadoOperacion, TipoAccion = this.OrdenSeleccionada.TipoAccion, NombreFondo = this.OrdenSeleccionada.NombreFondo };
                    await _navigationService.Navigate<DetalleOrdenTraspasoFondoViewModel, DetalleOrdenTraspasoFondoViewModelArgs>(detalleOrdenTraspasoFondoViewModelArgs);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        
        private bool CanExecuteVerDetalleCommand()
        {
            return true;
        }
        #endregion

        #region VerMasOrdenesCommand
        public IMvxAsyncCommand VerMasOrdenesCommand
        {
            get
            {
                // Method groups are passed directly; CanExecute reads VerMas.
                return _verMasOrdenesCommand ?? (_verMasOrdenesCommand = new MvxAsyncCommand(ExecuteVerMasOrdenesCommand, CanExecuteVerMasOrdenesCommand));
            }
        }

        /// <summary>
        /// Fetches the next page of orders and merges it into the grouped list. pagina holds the
        /// last page loaded: it is 0 after the first load, so the first call asks for page 1 and
        /// then stores 1, the next asks for page 2. The new VerMas value refreshes the command's
        /// CanExecute through the property setter.
        /// </summary>
        private async Task ExecuteVerMasOrdenesCommand()
        {
            try
            {
                IsBusyVerMas = true;
                var fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
                GetOrdenesFondosRequest dataRequest = new GetOrdenesFondosRequest
                {
                    Cuentas = new List<string> {CuentaFondoSeleccionada.Numero},
                    Pagina = pagina + 1
                };
                var response = await fondosManager.ObtenerOrdenes(dataRequest);
                // pagina advances only after the call returns; a thrown error leaves it unchanged,
                // so the same page is requested next time.
                pagina += 1;
                VerMas = response.VerMas;
                // An empty page changes only pagina and VerMas.
                if (response != null && response.OrdenesFondos != null && response.OrdenesFondos.Any())
                {
                    var ordenes = MappingOrdenFondosListItemViewModel(response.OrdenesFondos);
                    AddOrdenesToGroup(ordenes);
                    // AddOrdenesToGroup keeps the same Ordenes instance, so the property change is
                    // raised explicitly for bindings.
                    await this.RaisePropertyChanged(nameof(Ordenes));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyVerMas = false;
            }
        }
        
        /// <summary>
        /// Enabled only while the last orders response reported more pages.
        /// </summary>
        private bool CanExecuteVerMasOrdenesCommand()
        {
            return VerMas;
        }
        #endregion

        #region MostrarMenuMovimientoCommand
        public IMvxAsyncCommand<MovimientosFondosItemViewModel> MostrarMenuMovimientoCommand
        {
            get
            {
                return _mostrarMenuMovimientoCommand ?? (_mostrarMenuMovimientoCommand = new MvxAsyncCommand<MovimientosFondosItemViewModel>(async (movimiento) => await ExecuteMostrarMenuMovimientoCommand(movimiento), (movimiento) => CanExecuteMostrarMenuMovimientoCommand()));
            }
        }

        /// <summary>
        /// Same three-second self-closing menu as for orders, for a settled movement.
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
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteMostrarMenuMovimientoCommand()
        {
            return true;
        }
        #endregion

        #region VerDetalleMovimientoCommand
        public IMvxAsyncCommand<MovimientosFondosItemViewModel> VerDetalleMovimientoCommand
        {
            get
            {
                return _verDetalleMovimientoCommand ?? (_verDetalleMovimientoCommand = new MvxAsyncCommand<MovimientosFondosItemViewModel>(async (movimiento) => await ExecuteVerDetalleMovimientoCommand(movimiento), (movimiento) => CanExecuteVerDetalleMovimientoCommand()));
            }
        }

        /// <summary>
        /// Opens the settled-movement detail with the tapped item itself as the argument.
        /// </summary>
        private async Task ExecuteVerDetalleMovimientoCommand(MovimientosFondosItemViewModel movimiento)
        {
            try
            {
                var movimientoFondoDetailViewModelArgs = new MovimientoFondoDetailViewModelArgs { Movimiento = movimiento };
                await _navigationService.Navigate<MovimientoFondoDetailViewModel, MovimientoFondoDetailViewModelArgs>(movimientoFondoDetailViewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        
        private bool CanExecuteVerDetalleMovimientoCommand()
        {
            return true;
        }
        #endregion

        #region MostrarMenuMovimientoPendienteCommand
        public IMvxAsyncCommand<OperacionesFondosItemViewModel> MostrarMenuMovimientoPendienteCommand
        {
            get
            {
                return _mostrarMenuMovimientoPendienteCommand ?? (_mostrarMenuMovimientoPendienteCommand = new MvxAsyncCommand<OperacionesFondosItemViewModel>(async (movimientoPendiente) => await ExecuteMostrarMenuMovimientoPendienteCommand(movimientoPendiente), (movimientoPendiente) => CanExecuteMostrarMenuMovimientoPendienteCommand()));
            }
        }

        /// <summary>
        /// Same three-second self-closing menu, for a pending movement.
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
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteMostrarMenuMovimientoPendienteCommand()
        {
            return true;
        }
        #endregion

        #region VerDetalleMovimientoPendienteCommand
        public IMvxAsyncCommand<OperacionesFondosItemViewModel> VerDetalleMovimientoPendienteCommand
        {
            get
            {
                return _verDetalleMovimientoPendienteCommand ?? (_verDetalleMovimientoPendienteCommand = new MvxAsyncCommand<OperacionesFondosItemViewModel>(async (movimientoPendiente) => await ExecuteVerDetalleMovimientoPendienteCommand(movimientoPendiente), (movimientoPendiente) => CanExecuteVerDetalleMovimientoPendienteCommand()));
            }
        }

        /// <summary>
        /// Opens the pending-movement detail with the tapped item itself as the argument.
        /// </summary>
        private async Task ExecuteVerDetalleMovimientoPendienteCommand(OperacionesFondosItemViewModel movimientoPendiente)
        {
            try
            {
                var movimientoFondoDetailViewModelArgs = new MovimientoPendientesFondoDetailViewModelArgs { MovimientoPendiente = movimientoPendiente };
                await _navigationService.Navigate<MovimientoPendientesFondoDetailViewModel, MovimientoPendientesFondoDetailViewModelArgs>(movimientoFondoDetailViewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVerDetalleMovimientoPendienteCommand()
        {
            return true;
        }
        #endregion
        
        #region AnularOrdenCommand
        public IMvxAsyncCommand<OrdenFondosListItemViewModel> AnularOrdenCommand
        {
            get
            {
                return _anularOrdenCommand ?? (_anularOrdenCommand = new MvxAsyncCommand<OrdenFondosListItemViewModel>(async (orden) => await ExecuteAnularOrdenCommand(orden), (orden) => CanExecuteAnularOrdenCommand()));
            }
        }

        /// <summary>
        /// Opens the cancellation screen for the tapped order, passing its operation number as
        /// FondoNumber together with the account number and Flat.
        /// </summary>
        private async Task ExecuteAnularOrdenCommand(OrdenFondosListItemViewModel orden)
        {
            try
            {
                var anularOrdenFondoInversionArgument = new AnularOrdenFondosInversionViewModelArgs { CuentaNumber = CuentaFondoSeleccionada.Numero, FondoNumber = orden.NumOperacion, Flat = _flat };
                await _navigationService.Navigate<AnularOrdenFondosInversionViewModel, AnularOrdenFondosInversionViewModelArgs>(anularOrdenFondoInversionArgument);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteAnularOrdenCommand()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Merges a page of grouped orders into Ordenes. A group whose day Key already exists with
        /// items receives the new orders at its end, so a day split across two pages shows as one
        /// group; otherwise the whole incoming group is appended. E.g. page 0 ending with key "X"
        /// and page 1 starting with "X" gives a single "X" group.
        /// </summary>
        private void AddOrdenesToGroup(ObservableCollection<ItemGroup<OrdenFondosListItemViewModel>> group)
        {
            // Creates the collection when the first page came back empty or failed and left
            // Ordenes null.
            if (Ordenes == null)
            {
                Ordenes = new ObservableCollection<ItemGroup<OrdenFondosListItemViewModel>>();
            }

            foreach (var item in group)
            {
                var existingGroup = Ordenes.FirstOrDefault(g => g.Key == item.Key);
                // An existing group with no items is not reused; the incoming group is appended
                // beside it.
                if (existingGroup != null && existingGroup.Any())
                {
                    foreach (var orden in item)
                    {
                        existingGroup.Add(orden);
                    }
                }
                else
                {
                    Ordenes.Add(item);
                }
            }
        }

        #region Presentation Properties
        /// <summary>
        /// Every property in this region uses SetProperty, which raises a change notification only
        /// when the value differs.
        /// </summary>
        public List<CuentaFondoItemViewModel> CuentasFondos
        {
            get { return cuentasFondos; }
            set { SetProperty(ref cuentasFondos, value); }
        }

        public CuentaFondoItemViewModel CuentaFondoSeleccionada
        {
            get { return cuentaFondoSeleccionada; }
            set { SetProperty(ref cuentaFondoSeleccionada, value); }
        }

        /// <summary>
        /// Null means not loaded: the funds tab command fetches only while this is null.
        /// </summary>
        public List<FondoItemViewModel> Fondos
        {
            get { return fondos; }
            set { SetProperty(ref fondos, value); }
        }

        public FondoItemViewModel FondoSeleccionado
        {
            get { return fondoSeleccionado; }
            set { SetProperty(ref fondoSeleccionado, value); }
        }

        /// <summary>
        /// Null means not loaded; paging adds to this same instance instead of replacing it.
        /// </summary>
        public ObservableCollection<ItemGroup<OrdenFondosListItemViewModel>> Ordenes
        {
            get { return ordenes; }
            set { SetProperty(ref ordenes, value); }
        }

        public OrdenFondosListItemViewModel OrdenSeleccionada
        {
            get { return ordenSeleccionada; }
            set { SetProperty(ref ordenSeleccionada, value); }
        }

        public ObservableCollection<ItemGroup<OperacionesFondosItemViewModel>> MovimientosPendientes
        {
            get { return _movimientosPendientes; }
            set { SetProperty(ref _movimientosPendientes, value); }
        }

        public ObservableCollection<ItemGroup<MovimientosFondosItemViewModel>> Movimientos
        {
            get { return movimientos; }
            set { SetProperty(ref movimientos, value); }
        }
        #endregion

        #region Presentation Control Properties
        /// <summary>
        /// Selecting the funds tab deselects consultas and all three of its sub-tabs; clearing it
        /// has no side effect.
        /// </summary>
        public bool TabFondosSeleccionada
        {
            get { return tabFondosSeleccionada; }
            set { SetProperty(ref tabFondosSeleccionada, value); 
                if(value)
                {
                    // The chained assignment runs each setter with false, which triggers no
                    // further cascade.
                    TabMovimientosSeleccionada = TabMovimientosPendientesSeleccionada = TabOrdenesSeleccionada = TabConsultasSeleccionada = false;
                }
            }
        }

        /// <summary>
        /// Selecting consultas clears only the funds tab; the sub-tab flags are left as they were
        /// and set by the sub-tab commands.
        /// </summary>
        public bool TabConsultasSeleccionada
        {
            get { return _TabConsultasSeleccionada; }
            set 
            { 
                SetProperty(ref _TabConsultasSeleccionada, value);
                if (value)
                {
                    TabFondosSeleccionada = false;
                }     
            }
        }

        /// <summary>
        /// Sub-tabs exclude each other but never touch the top-level flags, so consultas stays
        /// selected while switching among them.
        /// </summary>
        public bool TabOrdenesSeleccionada
        {
            get { return tabOrdenesSeleccionada; }
            set { SetProperty(ref tabOrdenesSeleccionada, value); 
                if(value)
                {
                    TabMovimientosSeleccionada = TabMovimientosPendientesSeleccionada = false;
                }        
            }
        }

        /// <summary>
        /// Selecting settled movements clears the orders and pending sub-tabs.
        /// </summary>
        public bool TabMovimientosSeleccionada
        {
            get { return _TabMovimientosSeleccionada; }
            set 
            { 
                SetProperty(ref _TabMovimientosSeleccionada, value);
                if (value)
                {
                    TabOrdenesSeleccionada = TabMovimientosPendientesSeleccionada = false;
                }
            }
        }

        /// <summary>
        /// Selecting pending movements clears the settled movements and orders sub-tabs.
        /// </summary>
        public bool TabMovimientosPendientesSeleccionada
        {
            get { return _TabMovimientosPendientesSeleccionada; }
            set 
            { 
                SetProperty(ref _TabMovimientosPendientesSeleccionada, value);
                if (value)
                {
                    TabMovimientosSeleccionada = TabOrdenesSeleccionada = false;
                }
            }
        }

        public bool IsLoadingGeneral
        {
            get { return _isLoadingGeneral; }
            set { SetProperty(ref _isLoadingGeneral, value); }
        }
        
        /// <summary>
        /// Also refreshes VerMasOrdenesCommand's CanExecute, so the paging control follows the
        /// flag.
        /// </summary>
        public bool VerMas
        {
            get { return verMas; }
            set
            {
                SetProperty(ref verMas, value);
                VerMasOrdenesCommand.RaiseCanExecuteChanged();
            }
        }

        public bool IsBusyVerMas
        {
            get { return isBusyVerMas; }
            set { SetProperty(ref isBusyVerMas, value); }
        }

        public bool SoloConsulta
        {
            get { return soloConsulta; }
            set { SetProperty(ref soloConsulta, value); }
        }

        /// <summary>
        /// Picks the empty-state text for the visible tab: the funds text when the funds tab has no
        /// positions, otherwise a sub-tab text only when consultas and that sub-tab are both
        /// selected and its list is null or has no groups. E.g. consultas and orders selected with
        /// Ordenes null gives the NoDataOrdenes text. When the visible list has data the text is
        /// cleared.
        /// </summary>
        private void UpdateNoDataStr()
        {
            if(TabFondosSeleccionada && (Fondos == null || !Fondos.Any()))
            {
                NoDataStr = GetLocalizedText("NoDataFondos");
            }
            else if(TabConsultasSeleccionada && TabOrdenesSeleccionada && (Ordenes == null || !Ordenes.Any() ))
            {
                NoDataStr = GetLocalizedText("NoDataOrdenes");
            }
            else if(TabConsultasSeleccionada && TabMovimientosSeleccionada && (Movimientos == null || !Movimientos.Any()))
            {
                NoDataStr = GetLocalizedText("NoDataMovimientos");
            }
            else if(TabConsultasSeleccionada && TabMovimientosPendientesSeleccionada && (MovimientosPendientes == null || !MovimientosPendientes.Any()))
            {
                NoDataStr = GetLocalizedText("NoDataMovimientosPendientes");
            }
            else
            {
                NoDataStr = string.Empty;
            }
        }
        #endregion
        
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        
        /// <summary>
        /// Sends a page-view state for the funds main screen to the analytics service, with
        /// subsections "fondos" and "pantalla principal" and product type "fondos"; it runs only if
        /// Initialize reaches it without an exception.
        /// </summary>
        private void InicioFondosAbode()
        {
            Dictionary<string, string> dataLayer = new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("fondos", "pantalla principal", "", "", "", "")
                .WithProductType("fondos")
                .Build();
            this.TrackState(dataLayer);
        }
    }
}
