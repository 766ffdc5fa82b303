/*
 * Prepares the data for personal-finance charts and lists. It reads the user's periodicity and
 * dates from the App.Usuario profile, snaps dates to period boundaries, builds OldFiltro objects
 * through FiltrosHelper and sends them to IPfmService, mostly as series requests through
 * ICacheService. Public methods usually pick a start date a few periods before an end date and
 * then hand off to a private worker. The worker sends one main filter plus an ordered list of
 * series filters. It then reads the returned series back in that same order through one List
 * enumerator passed by ref. Most data methods return an error or empty response when
 * App.Usuario.PfmLogado is false.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers.Models;
using TorteZa.Core.Managers.PFMFinanzas.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using MvvmCross;
using System.Globalization;
using System.Linq.Expressions;
using MvvmCross.Logging;
using Microsoft.Extensions.Logging;
using ProductosResponse = TorteZa.Core.Managers.Models.ProductosResponse;
using ComerciosTopResponse = TorteZa.Core.Managers.Models.ComerciosTopResponse;
using TorteZa.Core.Helpers;
using MovimientosRequest = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.MovimientosRequest;
using TipoPeriodicidad = TorteZa.Core.Models.TipoPeriodicidad;

namespace TorteZa.Core.Managers
{
    /// <summary>
    /// Holds only the two injected services. Everything else is read from App.Usuario or resolved
    /// from Mvx.IoCProvider at the moment of each call, so results follow the current profile
    /// settings rather than values captured at construction.
    /// </summary>
    public class PFMFinanzasManager : IPFMFinanzasManager
    {
        private readonly ICacheService _cacheService;
        private readonly ILocalizationService _localizationService;

        /// <summary>
        /// Category-type strings. They are matched against PFMCategoria.TipoCategoria when series
        /// are sorted into income, expense and excluded lists, and they are passed to
        /// FiltrosHelper.TiposCategorias to restrict requests to those types.
        /// </summary>
        public const string INGRESOS = "Income";
        public const string GASTOS = "Expenses";
        public const string AHORROS = "Savings";
        public const string EXCLUIDO = "Excluded";

        /// <summary>
        /// Número de columnas que se mostrarán al usuario en la última serie (los elementos de la serie que hay que mostrarle).
        /// </summary>
        public const int NUMEROANIOSAMOSTAR = 2;
        /// <summary>
        /// Years back that PuedeCambiarPeriodo allows when the periodicity is annual; other
        /// periodicities use NUMEROANIOSAMOSTAR. With annual periodicity, a step may land no
        /// earlier than three years before now.
        /// </summary>
        public const int NUMEROANIOSAMOSTARANUAL = 3;

        /// <summary>
        /// Periods shown by default in a series. GetDefaultStartDate steps back ELEMENTOSPORSERIE -
        /// 1 periods, so four days, weeks or months are covered when the current one is counted.
        /// For example, monthly starts on the first of the month three months before the current
        /// one.
        /// </summary>
        private int ELEMENTOSPORSERIE = 4;

        /// <summary>
        /// Número de elementos que se muestran al el usuario de una vez. 
        /// Dependiendo de la periodicidad que el usuario haya fijado en sus filtros, mostraremos esos elementos al usuario, pero en la petición de datos, pediremos una serie de mayor tamaño porque si el usuario presiona el botón para mostrar más elementos ya los tendremos en cache.
        /// </summary>
        private int SALTOSPORPAGINA = 3;
        /// <summary>
        /// Annual counterpart of SALTOSPORPAGINA. The public GetIngresosGastos and
        /// GetIngresosGastosCategoriasCompleta overloads step back two years instead of three
        /// periods, so an annual request spans three calendar years, including the year of
        /// fechaFin.
        /// </summary>
        private int SALTOSPORPAGINAANUAL = 2;

        /// <summary>
        /// Stores the cache service, which every PFM request goes through, and the localization
        /// service, whose current culture formats the movement group keys.
        /// </summary>
        public PFMFinanzasManager(ICacheService cacheService, ILocalizationService localizationService)
        {
            _cacheService = cacheService;
            _localizationService = localizationService;
        }

        /// <summary>
        /// Returns all PFM products. When the user is not logged in to PFM, each product kind gets
        /// an empty collection, so callers can iterate without null checks. Otherwise the response
        /// is read through the cache under the key pfm_productos.txt with the CACHE_SHORTER
        /// lifetime.
        /// </summary>
        public async Task<TodosProductosPFM> GetPFMProductos(bool incluirDeshabilitados = true)
        {
            if (!App.Usuario.PfmLogado)
            {
                return new TodosProductosPFM 
                {
                    Cuentas = new(),
                    Tarjetas = new(),
                    Pensiones = new(),
                    Fondos = new(),
                    Prestamos = new(),
                    Valores = new(),
                    Productos = new List<OldProductoPosicion>()
                };
            }
            ProductosRequest request = new ProductosRequest
            {
                IncludeDisabled = incluirDeshabilitados
            };

            // The service call is wrapped in a closure over request and handed to the cache
            // service. IPfmService is therefore resolved from the container only when that closure
            // is invoked.
            Func<Task<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.ProductosResponse>> getProductos = () => Mvx.IoCProvider.Resolve<IPfmService>().GetProductos(request);

            return new TodosProductosPFM(await _cacheService.GetDataCacheJaltatix("pfm_productos.txt", Constants.CACHE_SHORTER, getProductos, true));
        }

        /// <summary>
        /// Collects the PFM ids of accounts and cards whose Deshabilitado flag is false. Other
        /// product kinds, such as pensions, funds, loans and securities, are left out. It calls
        /// GetPFMProductos with disabled products included and filters them here, so a user who is
        /// not logged in yields an empty list.
        /// </summary>
        private async Task<ProductosResponse> GetPfmProductosHabilitados()
        {
            List<string> response = new List<string>();
            TodosProductosPFM productos = await GetPFMProductos();
            if (productos != null)
            {
                response.AddRange(productos.Cuentas.Where(c => c.Deshabilitado == false).Select(c => c.IdProductoPFM));
                response.AddRange(productos.Tarjetas.Where(t => t.Deshabilitado == false).Select(t => t.IdProductoPFM));

            }
            return new ProductosResponse
            {
                Productos = response
            };
        }

        /// <summary>
        /// Se llama cuando el usuario configura sus cuentas y tarjetas en la pantalla de mis finanzas, configurando mis finanzas.
        /// </summary>
        /// <param name="cuentas"></param>
        /// <param name="tarjetas"></param>
        /// <returns>Si ha tenido éxito.</returns>
        public async Task<bool> SetPFMProductos(IEnumerable<PFMProducto> cuentas, IEnumerable<PFMProducto> tarjetas)
        {
            // Only products whose Actualizado flag is set are sent, each converted with
            // ToNewPFMProducto. A null cuentas or tarjetas sequence contributes nothing. If
            // nothing has changed, the request goes out with an empty product list.
            ProductosActualizarRequest request = new ProductosActualizarRequest();
            request.Productos = new List<PfmProducto>();

            if (cuentas != null)
            {
                request.Productos.AddRange(cuentas.Where(c => c.Actualizado).Select(c => c.ToNewPFMProducto()).ToList());
            }

            if (tarjetas != null)
            {
                request.Productos.AddRange(tarjetas.Where(t => t.Actualizado).Select(c => c.ToNewPFMProducto()).ToList());
            }

            ProductosActualizarResponse response = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().ActualizarProductos(request));
            // Both cached product files are dropped after the update, so the next GetPFMProductos
            // call refetches instead of serving the list from before the change. The clearing runs
            // whatever the Rejected flag says.
            await _cacheService.ClearPrivateData("pfm_productos.txt");
            await _cacheService.ClearPrivateData("productos.txt");                        
            return !response.Rejected;
        }

        /// <summary>
        /// Maps each favourite chart in the profile's PFM settings to a TipoInformePfm through
        /// IPerfilUsuarioManager, keeping their order. Returns an empty list when the profile has
        /// no favourites list.
        /// </summary>
        public List<TipoInformePfm> GetTiposInformesFavoritos()
        {
            IPerfilUsuarioManager perfilUsuarioManager = Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>();

            var listadoFavoritosPerfil = new List<TipoInformePfm>();
            if (App.Usuario.Perfil.Configuracion?.Pfm?.Finanzas?.ListadoGraficasFavoritas != null)
            {
                foreach (var graficaFavorita in App.Usuario.Perfil?.Configuracion?.Pfm?.Finanzas?.ListadoGraficasFavoritas)
                {
                    listadoFavoritosPerfil.Add(perfilUsuarioManager.MapTipoInformePfm(graficaFavorita.TipoInforme));
                }
            }
            return listadoFavoritosPerfil;
        }

        /// <summary>
        /// Builds the active period from the profile. The stored periodicity is mapped through
        /// IPerfilUsuarioManager and defaults to annual when none is set. For fixed periodicities
        /// the dates are always the defaults, ending with the period that contains today. Only for
        /// a date range are the profile's FechaInicio and FechaFin used, each falling back
        /// separately to its default.
        /// </summary>
        public PeriodicidadFinanzas GetPeriodicidad()
        {
            IPerfilUsuarioManager perfilUsuarioManager = Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>();

            TipoPeriodicidad perfilPeriodicidad = App.Usuario?.Perfil?.Configuracion?.Pfm?.Finanzas?.Filtro?.Periodicidad != null
                ? perfilUsuarioManager.MapTipoPeriodicidadPfm(App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Filtro.Periodicidad)
                : TipoPeriodicidad.Anual;

            // With RangoFechas and no stored dates, the fallbacks come from the default branches:
            // the start is the first of the month three months back, and the end is DateTime.Now,
            // time of day included.
            return perfilPeriodicidad != TipoPeriodicidad.RangoFechas
                ? new PeriodicidadFinanzas(perfilPeriodicidad, GetDefaultStartDate(perfilPeriodicidad), GetDefaultEndDate(perfilPeriodicidad))
                : new PeriodicidadFinanzas(perfilPeriodicidad, App.Usuario.Perfil?.Configuracion?.Pfm?.Finanzas?.Filtro?.FechaInicio ?? GetDefaultStartDate(perfilPeriodicidad), App.Usuario.Perfil?.Configuracion?.Pfm?.Finanzas?.Filtro?.FechaFin ?? GetDefaultEndDate(perfilPeriodicidad));
        }

        /// <summary>
        /// Same periodicity lookup as GetPeriodicidad, including the annual default, but without
        /// computing any dates. It is used where only the periodicity type matters.
        /// </summary>
        private TipoPeriodicidad GetTipoPeriodicidad()
        {
            IPerfilUsuarioManager perfilUsuarioManager = Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>();

            TipoPeriodicidad tipoPeriodicidad = App.Usuario?.Perfil?.Configuracion?.Pfm?.Finanzas?.Filtro?.Periodicidad != null
                ? perfilUsuarioManager.MapTipoPeriodicidadPfm(App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Filtro.Periodicidad)
                : TipoPeriodicidad.Anual;

            return tipoPeriodicidad;
        }

        /// <summary>
        /// Recibe los id productos que se cargaran en la grafica    
        /// </summary>
        /// <returns></returns>
        public async Task<ProductosResponse> GetProductosGrafica()
        {
            // When the user has activated Mis Finanzas, the charts use every enabled PFM account
            // and card. Otherwise only the first account returned by ICuentasManager is charted,
            // identified by its IdInternoCuenta. If there is no such account, or it has no id, the
            // enabled PFM products are used after all.
            if (App.Usuario.Perfil?.Configuracion?.Pfm?.Finanzas?.Activado == true)
            {
                return await GetPfmProductosHabilitados();
            }
            else
            {
                IEnumerable<CuentaManagerModel> cuentas = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();

                var productos = new List<string>();
                if (productos.Count == 0)
                {
                    string? id = cuentas.FirstOrDefault()?.IdInternoCuenta;
                    if (id != null)
                    {
                        productos = new List<string>() { id };
                    }
                    else
                    {
                        return await GetPfmProductosHabilitados();
                    }
                }
                return new ProductosResponse
                {
                    Productos = productos
                };
            }
        }

        /// <summary>
        /// Moves currentDate by step periods of the profile's periodicity and returns the start of
        /// the period it lands in, or the plain day for daily steps. See AddPeriodToDate for how
        /// each periodicity is handled.
        /// </summary>
        public DateTime CambiarPeriodo(DateTime currentDate, int step)
        {
            PeriodicidadFinanzas? periodicidad = GetPeriodicidad();
            return AddPeriodToDate(currentDate, periodicidad.TipoPeriodicidad, step);
        }

        /// <summary>
        /// Tells the caller whether stepping is allowed. A date range never moves. Otherwise the
        /// target must fall between now minus two years (three for annual) and now. For example,
        /// with monthly periodicity, stepping +1 from the current month gives the first of next
        /// month, which is after now, so the result is false.
        /// </summary>
        public bool PuedeCambiarPeriodo(DateTime currentDate, int step)
        {
            PeriodicidadFinanzas periodicidad = GetPeriodicidad();
            if (periodicidad.TipoPeriodicidad == TipoPeriodicidad.RangoFechas)
                return false;

            // The target is computed with the same snapping as CambiarPeriodo, so the check
            // applies to the date that step would actually produce.
            DateTime newDate = AddPeriodToDate(currentDate, periodicidad.TipoPeriodicidad, step);
            int anio_atras = NUMEROANIOSAMOSTAR;
            if (periodicidad.TipoPeriodicidad == TipoPeriodicidad.Anual)
                anio_atras = NUMEROANIOSAMOSTARANUAL;
            return DateTime.Now.AddYears(-anio_atras) <= newDate && newDate <= DateTime.Now; // Actual date is higher than min date and lower than today
        }

        /// <summary>
        /// Shifts a date by value periods and snaps it to the start of the period it lands in;
        /// daily steps only add days. Example: a date on the 31st moved back one month becomes the
        /// last day of the previous month through AddMonths, then the 1st of that month.
        /// RangoFechas and unknown values step by months. The final constructor drops any time of
        /// day, which matters for weekly steps because GetFirstDayOfPeriod keeps it there.
        /// </summary>
        public DateTime AddPeriodToDate(DateTime currentDate, TipoPeriodicidad periodicidad, int value)
        {
            DateTime result;
            switch (periodicidad)
            {
                case TipoPeriodicidad.Diario:
                    result = currentDate.AddDays(value);
                    break;
                case TipoPeriodicidad.Mensual:
                    result = currentDate.AddMonths(value);
                    result = GetFirstDayOfPeriod(result, TipoPeriodicidad.Mensual);
                    break;
                case TipoPeriodicidad.Semanal:
                    result = currentDate.AddDays(7 * value);
                    result = GetFirstDayOfPeriod(result, TipoPeriodicidad.Semanal);
                    break;
                case TipoPeriodicidad.Anual:
                    result = currentDate.AddYears(value);
                    result = GetFirstDayOfPeriod(result, TipoPeriodicidad.Anual);
                    break;
                default:
                    result = currentDate.AddMonths(value);
                    result = GetFirstDayOfPeriod(result, TipoPeriodicidad.Mensual);
                    break;
            }
            return new DateTime(result.Year, result.Month, result.Day);
        }


        /// <summary>
        /// Fetches a product's movements, optionally bounded by dates and amounts, and returns them
        /// grouped for display. When the user is not logged in to PFM, the result is empty. Each
        /// raw movement goes through PFMTransaccion into a MovimientoViewModel before grouping.
        /// </summary>
        public async Task<IEnumerable<MovimientoGroup>> GetMovimientosPorMeses(int productId, DateTime? fechaInicio, DateTime? fechaFin, double? importeMin, double? importeMax)
        {
            var result = new List<MovimientoGroup>();
            if (App.Usuario.PfmLogado)
            {
                MovimientosRequest request = new()
                { 
                    ProductoId = productId,
                    FechaInicio = fechaInicio,
                    FechaFin = fechaFin,
                    ImporteMax = importeMax,
                    ImporteMin = importeMin
                };

                MovimientosResponse response = await Mvx.IoCProvider.Resolve<IPfmService>().GetMovimientos(request);

                IEnumerable<MovimientoViewModel> transacciones = new List<MovimientoViewModel>();

                // A null Movimientos list leaves transacciones empty, which gives an empty result.
                if (response.Movimientos != null)
                    transacciones = response.Movimientos
                            .Select(newt =>
                            {
                                return new PFMTransaccion(newt);
                            })
                            .Select(t =>
                            {
                                var movimiento = new MovimientoViewModel(t);
                                return movimiento;
                            }
                            ).ToList();

                // Movements are sorted newest first, then grouped by their date formatted as day,
                // abbreviated month and two-digit year in the current culture, with dots removed
                // and upper-cased. Because the key includes the day, each group holds one calendar
                // day. GroupBy keeps the sorted order both between groups and inside each group,
                // and the steps below rely on that.
                var transaccionesPorMeses = transacciones.OrderByDescending(mov => mov.Date).GroupBy(mov => mov.Date.ToString("dd MMM yy", new CultureInfo(_localizationService.GetCurrentCulture())).Replace(".", "").ToUpper()).ToList();
                // Group ids run from 0 upward in the order the groups are produced, so the newest
                // day gets 0.
                int iGroupId = 0;
                foreach (var transaccionMeses in transaccionesPorMeses)
                {
                    // Guardamos todas las transacciones del mes en cuestion que ire actualizando a lo largo del algoritmo
                    var g = new MovimientoGroup(iGroupId++, transaccionMeses.Key, transaccionMeses);
                    result.Add(g);

                    // Obtenemos el utlimo movimiento del mes y le actualizamos el campo de es ultimo movimiento de mes
                    MovimientoViewModel lastOfMonth = g.Last();
                    // Because each group is sorted newest first, Last() is the earliest movement
                    // of that day.
                    lastOfMonth.IsLastOfMonth = true;

                    // Obtenemos todos los movimientos del mes agrupados por el dia del mes en el que se han realizado esos movimientos
                    var movimientosPorDiasMes = g.GroupBy(g => g.Date.Day).ToList();
                }
            }

            return result;
        }

        /// <summary>
        /// Income and expense series ending at fechaFin. Except for a date range, the start is
        /// fechaFin stepped back SALTOSPORPAGINA periods (SALTOSPORPAGINAANUAL for annual), so more
        /// periods are fetched than are shown at once. Example: monthly with fechaFin in June
        /// starts on 1 March. The worker then extends the end to 30 June, which covers four months.
        /// </summary>
        public async Task<IngresosGastosResponse> GetIngresosGastos(DateTime fechaFin)
        {
            PeriodicidadFinanzas periodicidadFinanza = GetPeriodicidad();

            int numeroSaltosPagina = SALTOSPORPAGINA;
            if (periodicidadFinanza.TipoPeriodicidad == TipoPeriodicidad.Anual)
                numeroSaltosPagina = SALTOSPORPAGINAANUAL;

            DateTime fechaInicio = periodicidadFinanza.TipoPeriodicidad == TipoPeriodicidad.RangoFechas ? periodicidadFinanza.FechaInicio : AddPeriodToDate(fechaFin, periodicidadFinanza.TipoPeriodicidad, -numeroSaltosPagina);
            return await GetIngresosGastos(false, 0, fechaInicio, fechaFin);
        }

        /// <summary>
        /// Same as the overload above, but it also restricts the main filter to one category
        /// through the negative-id form.
        /// </summary>
        public async Task<IngresosGastosResponse> GetIngresosGastos(int categoria, DateTime fechaFin)
        {
            PeriodicidadFinanzas periodicidadFinanza = GetPeriodicidad();

            int numeroSaltosPagina = SALTOSPORPAGINA;
            if (periodicidadFinanza.TipoPeriodicidad == TipoPeriodicidad.Anual)
                numeroSaltosPagina = SALTOSPORPAGINAANUAL;

            DateTime fechaInicio = periodicidadFinanza.TipoPeriodicidad == TipoPeriodicidad.RangoFechas ? periodicidadFinanza.FechaInicio : AddPeriodToDate(fechaFin, periodicidadFinanza.TipoPeriodicidad, -numeroSaltosPagina);
            return await GetIngresosGastos(true, categoria, fechaInicio, fechaFin);
        }

        /// <summary>
        /// Common worker for both GetIngresosGastos overloads. It returns an error response instead
        /// of throwing when the user is not logged in to PFM. It reads the periodicity from the
        /// profile again, so the snapping here follows the current setting.
        /// </summary>
        private async Task<IngresosGastosResponse> GetIngresosGastos(bool filtrarPorCategoria, int categoria, DateTime fechaInicio, DateTime fechaFin)
        {
            if (!App.Usuario.PfmLogado)
            {
                return LanzarErrorNoAutenticado<IngresosGastosResponse>();
            }
            // The product ids from GetProductosGrafica decide whose movements are summed; with Mis
            // Finanzas off, this is a single account.
            List<string> productos = (await GetProductosGrafica()).Productos;

            // Obtener la periodicidad correcta
            TipoPeriodicidad periodicidad = GetPeriodicidad().TipoPeriodicidad;

            // Ajustar fechas al principio y fin del periodo segun la periodicidad
            DateTime startDate = GetFirstDayOfPeriod(fechaInicio, periodicidad);
            DateTime endDate = GetLastDayOfPeriod(fechaFin, periodicidad);

            // Obtener los filtros de ingresos, gastos netos y excluidos
            OldFiltro baseFiltro = FiltrosHelper.CrearFiltro();
            // The main filter limits the whole request to the charted products, the snapped range
            // and the three category types. Each series filter below only adds its own range and
            // type.
            OldFiltro filtroProductoFecha = FiltrosHelper.RangoFechas(FiltrosHelper.Productos(baseFiltro, productos), startDate, endDate);
            OldFiltro filtro = FiltrosHelper.TiposCategorias(filtroProductoFecha, new List<string> { INGRESOS, GASTOS, EXCLUIDO });
            if (filtrarPorCategoria)
            {
                // The category id is sent as a negative string whatever sign it arrives with: 12
                // and -12 both become -12. GetFiltroCategorias produces the same negative form
                // when child categories are to be included.
                string idCategoria = (-(Math.Abs(categoria))).ToString();
                FiltrosHelper.IdsCategorias(filtro, new List<string> { idCategoria });
            }
            // Four series filters in the fixed order income, expenses, net, excluded.
            // GetIngresosGastosFromResponse reads the returned series in exactly that order, so
            // adding or reordering a filter here means changing that reader too.
            var filtros = GetFiltrosIngresosGastosNetosExcluidos(startDate, endDate);
            var serieRequest = new SeriesRequest
            {
                AgruparPorPeriodos = periodicidad != TipoPeriodicidad.RangoFechas,
                Periodicidad = periodicidad.ToNewPeriodicidadPFM(),
                Filtro = filtro.ToNewPFMFiltro(),
                FiltrosSeries = filtros.ToList()
            };

            // Recuperar las series (ingreso, gasto, neto, excluidos)
            var seriesResponse = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().GetSeries(serieRequest));
            // The series are wrapped as OldSerie and put into a list, so that a single
            // List<OldSerie>.Enumerator can be passed by ref from one reader to the next.
            var seriesEnumerator = seriesResponse.Series.Select(s => new OldSerie(s)).ToList().GetEnumerator();
            var response = GetIngresosGastosFromResponse(ref seriesEnumerator);
            return response;
        }

        /// <summary>
        /// Builds the four per-series filters for one range. They carry only the range and the
        /// category types, not the products, which the callers' main request filter holds. The net
        /// filter combines the income and expense types.
        /// </summary>
        private IEnumerable<Filtro> GetFiltrosIngresosGastosNetosExcluidos(DateTime startDate, DateTime endDate)
        {
            // Filtro para ingresos
            Filtro filtroIngresos = FiltrosHelper.TiposCategorias(FiltrosHelper.RangoFechas(FiltrosHelper.CrearFiltro(), startDate, endDate), new List<string> { INGRESOS }).ToNewPFMFiltro();

            // Filtro para gastos
            Filtro filtroGastos = FiltrosHelper.TiposCategorias(FiltrosHelper.RangoFechas(FiltrosHelper.CrearFiltro(), startDate, endDate), new List<string> { GASTOS }).ToNewPFMFiltro();

            // Filtro para neto
            Filtro filtroNeto = FiltrosHelper.TiposCategorias(FiltrosHelper.RangoFechas(FiltrosHelper.CrearFiltro(), startDate, endDate), new List<string> { INGRESOS, GASTOS }).ToNewPFMFiltro();


            // Filtro para excluidos
            Filtro filtroExcluidos = FiltrosHelper.TiposCategorias(FiltrosHelper.RangoFechas(FiltrosHelper.CrearFiltro(), startDate, endDate), new List<string> { EXCLUIDO }).ToNewPFMFiltro();

            return new List<Filtro> { filtroIngresos, filtroGastos, filtroNeto, filtroExcluidos };
        }

        /// <summary>
        /// Totals plus per-category series for the parent categories, starting SALTOSPORPAGINA (or
        /// SALTOSPORPAGINAANUAL) periods before fechaFin, as in GetIngresosGastos. Each parent
        /// category's series is requested with its children included.
        /// </summary>
        public async Task<IngresosGastosCategoriasCompletaResponse> GetIngresosGastosCategoriasCompleta(DateTime fechaFin)
        {
            PeriodicidadFinanzas periodicidadFinanza = GetPeriodicidad();

            int numeroSaltosPagina = SALTOSPORPAGINA;
            if (periodicidadFinanza.TipoPeriodicidad == TipoPeriodicidad.Anual)
                numeroSaltosPagina = SALTOSPORPAGINAANUAL;

            DateTime fechaInicio = periodicidadFinanza.TipoPeriodicidad == TipoPeriodicidad.RangoFechas ? periodicidadFinanza.FechaInicio : AddPeriodToDate(fechaFin, periodicidadFinanza.TipoPeriodicidad, -numeroSaltosPagina);
            return await IngresosGastosCategoriasCompleta(false, 0, true, fechaInicio, fechaFin);
        }

        /// <summary>
        /// Same shape, but for one category. The totals are limited to that category, and the
        /// per-category series are its direct subcategories, each requested without children.
        /// </summary>
        public async Task<IngresosGastosCategoriasCompletaResponse> GetIngresosGastosCategoriasCompleta(int idCategoria, DateTime fechaFin)
        {
            PeriodicidadFinanzas periodicidadFinanza = GetPeriodicidad();

            int numeroSaltosPagina = SALTOSPORPAGINA;
            if (periodicidadFinanza.TipoPeriodicidad == TipoPeriodicidad.Anual)
                numeroSaltosPagina = SALTOSPORPAGINAANUAL;

            DateTime fechaInicio = periodicidadFinanza.TipoPeriodicidad == TipoPeriodicidad.RangoFechas ? periodicidadFinanza.FechaInicio : AddPeriodToDate(fechaFin, periodicidadFinanza.TipoPeriodicidad, -numeroSaltosPagina);
            return await IngresosGastosCategoriasCompleta(true, idCategoria, false, fechaInicio, fechaFin);
        }

        /// <summary>
        /// Shared worker for the Completa overloads. Missing dates fall back to the profile period,
        /// while given dates are snapped to the start and end of their periods. Like the other
        /// workers, it returns an error response when the user is not logged in to PFM.
        /// </summary>
        private async Task<IngresosGastosCategoriasCompletaResponse> IngresosGastosCategoriasCompleta(bool filtrarPorCategoria, int idCategoria, bool incluirCategoriasHijas, DateTime? fechaInicio = null, DateTime? fechaFin = null, TipoPeriodicidad? periodo = null)
        {
            if (!App.Usuario.PfmLogado)
            {
                return LanzarErrorNoAutenticado<IngresosGastosCategoriasCompletaResponse>();
            }
            List<string> productos = (await GetProductosGrafica()).Productos;

            // Obtener la periodicidad correcta
            PeriodicidadFinanzas periodicidad = GetPeriodicidad();
            TipoPeriodicidad tipoPeriodicidad = periodicidad.TipoPeriodicidad;

            // Obtener fechas a usar en la llamada
            DateTime startDate = !fechaInicio.HasValue ? periodicidad.FechaInicio : GetFirstDayOfPeriod(fechaInicio.Value, tipoPeriodicidad);
            DateTime endDate = !fechaFin.HasValue ? periodicidad.FechaFin : GetLastDayOfPeriod(fechaFin.Value, tipoPeriodicidad);

            // Obtener los filtros de ingresos, gastos netos y excluidos
            OldFiltro baseFiltro = FiltrosHelper.CrearFiltro();
            OldFiltro filtroProductoFecha = FiltrosHelper.RangoFechas(FiltrosHelper.Productos(baseFiltro, productos), startDate, endDate);
            OldFiltro filtro = FiltrosHelper.TiposCategorias(filtroProductoFecha, new List<string> { INGRESOS, GASTOS, EXCLUIDO });
            if (filtrarPorCategoria)
            {
                string idCategoriaFiltro = (-(Math.Abs(idCategoria))).ToString();
                FiltrosHelper.IdsCategorias(filtro, new List<string> { idCategoriaFiltro });
            }
            var filtros = GetFiltrosIngresosGastosNetosExcluidos(startDate, endDate);

            // With a category, the list is that category's Subcategorias. Without one, it is every
            // parent category of type expenses, income or excluded. The same sequence drives both
            // the filters and the later read, which keeps series and categories aligned.
            IEnumerable<PFMCategoria> categorias = filtrarPorCategoria ? GetCategoriasAFiltrar(idCategoria) : GetCategoriasAFiltrar();

            var filtrosCategorias = GetFiltroCategorias(categorias, startDate, endDate, incluirCategoriasHijas);
            // The request asks for the four totals first and then one series per category, in that
            // order. The response below reads them back with one enumerator in the same sequence.
            var concatFiltros = filtros.Concat(filtrosCategorias);
            var serieRequest = new SeriesRequest
            {
                AgruparPorPeriodos = tipoPeriodicidad != TipoPeriodicidad.RangoFechas,
                Periodicidad = tipoPeriodicidad.ToNewPeriodicidadPFM(),
                Filtro = filtro.ToNewPFMFiltro(),
                FiltrosSeries = concatFiltros.ToList()
            };

            // Recuperar las series
            var seriesResponse = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().GetSeries(serieRequest));
            var seriesEnumerator = seriesResponse.Series.Select(s => new OldSerie(s)).ToList().GetEnumerator();
            // Object initialisers run in the order written, so the totals consume the first four
            // series before the categories read the rest.
            var response = new IngresosGastosCategoriasCompletaResponse
            {
                IngresosGastosResponse = GetIngresosGastosFromResponse(ref seriesEnumerator),
                IngresosGastosCategoriasResponse = GetCategoriasFromResponse(ref seriesEnumerator, categorias)
            };
            return response;
        }

        /// <summary>
        /// Returns the parent categories from App.Usuario.PfmInfo whose type is expenses, income or
        /// excluded.
        /// </summary>
        private IEnumerable<PFMCategoria> GetCategoriasAFiltrar()
        {
            return App.Usuario.PfmInfo.Categorias.CategoriasPadre().Where((c => (c.TipoCategoria == GASTOS || c.TipoCategoria == INGRESOS || c.TipoCategoria == EXCLUIDO)));
        }

        /// <summary>
        /// Returns the Subcategorias of the category whose Id equals idCategoria as given.
        /// </summary>
        private IEnumerable<PFMCategoria> GetCategoriasAFiltrar(int idCategoria)
        {
            return App.Usuario.PfmInfo.Categorias.Where(c => c.Id == idCategoria).FirstOrDefault().Subcategorias;
        }

        /// <summary>
        /// Makes one filter per category, each restricted to the range and to that category's id.
        /// With incluirCategoriasHijas the id is sent negative, otherwise positive: for category 7,
        /// that is -7 versus 7. Products are not part of these filters.
        /// </summary>
        private IEnumerable<Filtro> GetFiltroCategorias(IEnumerable<PFMCategoria> categorias, DateTime startDate, DateTime endDate, bool incluirCategoriasHijas)
        {
            return categorias.Select(c => FiltrosHelper.IdsCategorias(FiltrosHelper.RangoFechas(FiltrosHelper.CrearFiltro(), startDate, endDate), new List<string> { (incluirCategoriasHijas ? -(Math.Abs(c.Id)) : Math.Abs(c.Id)).ToString() })).Select(f => f.ToNewPFMFiltro());
        }

        /// <summary>
        /// Per-category series for the parent categories. The dates come from the profile period
        /// inside the worker.
        /// </summary>
        public async Task<IngresosGastosCategoriasResponse> GetIngresosGastosCategorias(DateTime fecha)
        {
            return await GetIngresosGastosCategorias(false, 0, true);
        }

        /// <summary>
        /// Per-subcategory series of one category over the profile period, each subcategory
        /// requested without its own children.
        /// </summary>
        public async Task<IngresosGastosCategoriasResponse> GetIngresosGastosSubcategorias(DateTime fecha, int idCategoria)
        {
            return await GetIngresosGastosCategorias(true, idCategoria, false);
        }

        /// <summary>
        /// Worker for the two methods above. Unlike the Completa variant, it requests no total
        /// series, so the enumerator starts directly with the first category's series. The dates
        /// are always the profile period's FechaInicio and FechaFin, without snapping.
        /// </summary>
        private async Task<IngresosGastosCategoriasResponse> GetIngresosGastosCategorias(bool filtrarPorCategoria, int idCategoria, bool incluirCategoriasHijas)
        {
            if (!App.Usuario.PfmLogado)
            {
                return LanzarErrorNoAutenticado<IngresosGastosCategoriasResponse>();
            }
            List<string> productos = (await GetProductosGrafica()).Productos;

            // Obtener la periodicidad correcta
            PeriodicidadFinanzas periodicidad = GetPeriodicidad();
            TipoPeriodicidad tipoPeriodicidad = periodicidad.TipoPeriodicidad;

            // Obtener fechas a usar en la llamada
            DateTime startDate = periodicidad.FechaInicio;
            DateTime endDate = periodicidad.FechaFin;

            // Obtener los filtros de ingresos, gastos netos y excluidos
            OldFiltro baseFiltro = FiltrosHelper.CrearFiltro();
            OldFiltro filtroProductoFecha = FiltrosHelper.RangoFechas(FiltrosHelper.Productos(baseFiltro, productos), startDate, endDate);
            OldFiltro filtro = FiltrosHelper.TiposCategorias(filtroProductoFecha, new List<string> { INGRESOS, GASTOS, EXCLUIDO });
            if (filtrarPorCategoria)
            {
                string idCategoriaFiltro = (-(Math.Abs(idCategoria))).ToString();
                FiltrosHelper.IdsCategorias(filtro, new List<string> { idCategoriaFiltro });
            }

            IEnumerable<PFMCategoria> categorias = filtrarPorCategoria ? GetCategoriasAFiltrar(idCategoria) : GetCategoriasAFiltrar();

            var filtrosCategorias = GetFiltroCategorias(categorias, startDate, endDate, incluirCategoriasHijas);

            var serieRequest = new SeriesRequest
            {
                AgruparPorPeriodos = tipoPeriodicidad != TipoPeriodicidad.RangoFechas,
                Periodicidad = tipoPeriodicidad.ToNewPeriodicidadPFM(),
                Filtro = filtro.ToNewPFMFiltro(),
                FiltrosSeries = filtrosCategorias.ToList()
            };

            // Recuperar las series
            var seriesResponse = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().GetSeries(serieRequest));
            var seriesEnumerator = seriesResponse.Series.Select(s => new OldSerie(s)).ToList().GetEnumerator();
            var response = new IngresosGastosCategoriasResponse();
            response = GetCategoriasFromResponse(ref seriesEnumerator, categorias);
            return response;
        }

        /// <summary>
        /// Expense series for the period containing fecha under the user's periodicity, split into
        /// finer buckets: annual becomes monthly, and monthly and weekly become daily. Daily and
        /// date-range periodicities make GetPeriodoDistribucionGastos throw
        /// NotImplementedException, which is not caught here. Example: monthly with fecha in May
        /// yields one series over 1–31 May grouped by day.
        /// </summary>
        public async Task<GastosResponse> GetDistribucionGastos(DateTime fecha)
        {
            if (!App.Usuario.PfmLogado)
            {
                return LanzarErrorNoAutenticado<GastosResponse>();
            }
            // Obtener la periodicidad correcta        
            TipoPeriodicidad periodicidadUsuario = GetTipoPeriodicidad();
            // The user's periodicity bounds the date range, while the finer periodicity from
            // GetPeriodoDistribucionGastos sets the bucket size sent in the request.
            TipoPeriodicidad periodicidad = GetPeriodoDistribucionGastos(periodicidadUsuario);

            List<string> productos = (await GetProductosGrafica()).Productos;

            // Ajustar fechas al principio y fin del periodo segun la periodicidad
            DateTime startDate = GetFirstDayOfPeriod(fecha, periodicidadUsuario);
            DateTime endDate = GetLastDayOfPeriod(fecha, periodicidadUsuario);

            // Obtener el filtro de gastos
            var categoriasFiltro = new List<string> { GASTOS };
            OldFiltro filtro = FiltrosHelper.TiposCategorias(FiltrosHelper.RangoFechas(FiltrosHelper.CrearFiltro(), startDate, endDate), categoriasFiltro);
            filtro = FiltrosHelper.Productos(filtro, productos);

            // The same expense filter serves both as the request filter and as the only series
            // filter, so the single returned series is read with First().
            var serieRequest = new SeriesRequest
            {
                AgruparPorPeriodos = true,
                Periodicidad = periodicidad.ToNewPeriodicidadPFM(),
                Filtro = filtro.ToNewPFMFiltro(),
                FiltrosSeries = new List<Filtro> { filtro.ToNewPFMFiltro() }
            };

            // Recuperar la serie de gastos
            var seriesResponse = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().GetSeries(serieRequest));

            return new GastosResponse 
            { 
                Gastos = new OldSerie(seriesResponse.Series.First()) 
            };
        }

        /// <summary>
        /// Variant that spans several periods. It starts at the period containing mesInicio and
        /// ends at the period containing mesFin, with the same bucket rules and exceptions as the
        /// single-date version.
        /// </summary>
        public async Task<GastosResponse> GetDistribucionGastos(DateTime mesInicio, DateTime mesFin)
        {
            if (!App.Usuario.PfmLogado)
            {
                return LanzarErrorNoAutenticado<GastosResponse>();
            }
            // Obtener la periodicidad correcta        
            TipoPeriodicidad periodicidadUsuario = GetTipoPeriodicidad();
            TipoPeriodicidad periodicidad = GetPeriodoDistribucionGastos(periodicidadUsuario);

            List<string> productos = (await GetProductosGrafica()).Productos;

            // Ajustar fechas al principio y fin del periodo segun la periodicidad
            DateTime startDate = GetFirstDayOfPeriod(mesInicio, periodicidadUsuario);
            DateTime endDate = GetLastDayOfPeriod(mesFin, periodicidadUsuario);

            // Obtener el filtro de gastos
            var categoriasFiltro = new List<string> { GASTOS };
            OldFiltro filtro = FiltrosHelper.TiposCategorias(FiltrosHelper.RangoFechas(FiltrosHelper.CrearFiltro(), startDate, endDate), categoriasFiltro);
            filtro = FiltrosHelper.Productos(filtro, productos);

            var serieRequest = new SeriesRequest
            {
                AgruparPorPeriodos = true,
                Periodicidad = periodicidad.ToNewPeriodicidadPFM(),
                Filtro = filtro.ToNewPFMFiltro(),
                FiltrosSeries = new List<Filtro> { filtro.ToNewPFMFiltro() }
            };

            // Recuperar la serie de gastos
            var seriesResponse = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().GetSeries(serieRequest));

            return new GastosResponse 
            { 
                Gastos = new OldSerie(seriesResponse.Series.First()) 
            };
        }

        /// <summary>
        /// Asks the service for the top numero merchants in the charted products, over either the
        /// stored date range or the period containing fecha. Each returned merchant is wrapped as
        /// ComercioFinanzas.
        /// </summary>
        public async Task<ComerciosTopResponse> GetComerciosTop(DateTime fecha, int numero)
        {
            if (!App.Usuario.PfmLogado)
            {
                return LanzarErrorNoAutenticado<ComerciosTopResponse>();
            }
            List<string> productos = (await GetProductosGrafica()).Productos;

            // Obtener las fechas de inicio y fin del principio y fin del periodo correcto
            var periodicidad = GetPeriodicidad();
            DateTime startDate, endDate;
            if (periodicidad.TipoPeriodicidad == TipoPeriodicidad.RangoFechas)
            {
                startDate = periodicidad.FechaInicio;
                endDate = periodicidad.FechaFin;
            }
            else
            {
                startDate = GetFirstDayOfPeriod(fecha, periodicidad.TipoPeriodicidad);
                endDate = GetLastDayOfPeriod(fecha, periodicidad.TipoPeriodicidad);
            }

            // Obtener el filtro del mes
            OldFiltro filtroProductoFecha = FiltrosHelper.RangoFechas(FiltrosHelper.CrearFiltro(), startDate, endDate);
            OldFiltro filtro = FiltrosHelper.Productos(filtroProductoFecha, productos);


            var request = new ComerciosTopRequest
            {
                Filtro = filtro.ToNewPFMFiltro(),
                NumeroComercios = numero
            };

            var response = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().ComerciosTop(request));

            return new ComerciosTopResponse
            {
                ComerciosFinanzas = response.ComerciosFinanzas.Select(c => new ComercioFinanzas(c)).ToList()
            };
        }

        /// <summary>
        /// Expense transactions for the distribution-chart bucket that contains fecha. The period
        /// is the finer one from GetPeriodoDistribucionGastos, so with annual periodicity fecha
        /// selects its month, and with monthly or weekly periodicity it selects its day.
        /// </summary>
        public async Task<TransaccionesResponse> GetTransaccionesDistribucionGastos(DateTime fecha)
        {
            if (!App.Usuario.PfmLogado)
            {
                return LanzarErrorNoAutenticado<TransaccionesResponse>();
            }
            List<string> productos = (await GetProductosGrafica()).Productos;

            // Obtener la periodicidad correcta
            TipoPeriodicidad periodicidad = GetPeriodoDistribucionGastos(GetTipoPeriodicidad());

            // Ajustar fechas al principio y fin del periodo segun la periodicidad
            DateTime startDate = GetFirstDayOfPeriod(fecha, periodicidad);
            DateTime endDate = GetLastDayOfPeriod(fecha, periodicidad);

            // Obtener el filtro del mes
            var lista = new List<string> { GASTOS };
            OldFiltro filtroProductoFecha = FiltrosHelper.RangoFechas(FiltrosHelper.CrearFiltro(), startDate, endDate);
            OldFiltro filtro = FiltrosHelper.TiposCategorias(filtroProductoFecha, lista);

            return await GetTransacciones(filtro, periodicidad);
        }

        /// <summary>
        /// Transactions of one category, over the stored date range or the period containing fecha.
        /// incluirCategoriasHijas chooses the sign of the id sent: negative to include
        /// subcategories, positive for the category alone. For example, 15 is sent as -15 or 15.
        /// </summary>
        public async Task<TransaccionesResponse> GetTransaccionesPorCategoria(DateTime fecha, int idCategoria, bool incluirCategoriasHijas = false)
        {
            if (!App.Usuario.PfmLogado)
            {
                return LanzarErrorNoAutenticado<TransaccionesResponse>();
            }
            List<string> productos = (await GetProductosGrafica()).Productos;

            // Obtener la periodicidad correcta
            PeriodicidadFinanzas? periodicidad = GetPeriodicidad();

            // Ajustar fechas al principio y fin del periodo segun la periodicidad
            DateTime startDate, endDate;
            if (periodicidad.TipoPeriodicidad == TipoPeriodicidad.RangoFechas)
            {
                startDate = periodicidad.FechaInicio;
                endDate = periodicidad.FechaFin;
            }
            else
            {
                startDate = GetFirstDayOfPeriod(fecha, periodicidad.TipoPeriodicidad);
                endDate = GetLastDayOfPeriod(fecha, periodicidad.TipoPeriodicidad);
            }

            // Obtener el filtro
            string idCategoriaString = incluirCategoriasHijas ? (-(Math.Abs(idCategoria))).ToString() : (Math.Abs(idCategoria)).ToString();
            OldFiltro filtroProductoFecha = FiltrosHelper.RangoFechas(FiltrosHelper.CrearFiltro(), startDate, endDate);
            OldFiltro filtro = FiltrosHelper.IdsCategorias(filtroProductoFecha, new List<string> { idCategoriaString });


            return await GetTransacciones(filtro, periodicidad.TipoPeriodicidad);
        }

        /// <summary>
        /// Transactions of one merchant, over the stored date range or the period containing fecha.
        /// The merchant id is sent as a one-element integer list.
        /// </summary>
        public async Task<TransaccionesResponse> GetTransaccionesPorComercio(DateTime fecha, int idComercio)
        {
            if (!App.Usuario.PfmLogado)
            {
                return LanzarErrorNoAutenticado<TransaccionesResponse>();
            }
            List<string> productos = (await GetProductosGrafica()).Productos;

            // Obtener la periodicidad correcta
            PeriodicidadFinanzas? periodicidad = GetPeriodicidad();

            // Ajustar fechas al principio y fin del periodo segun la periodicidad
            DateTime startDate, endDate;
            if (periodicidad.TipoPeriodicidad == TipoPeriodicidad.RangoFechas)
            {
                startDate = periodicidad.FechaInicio;
                endDate = periodicidad.FechaFin;
            }
            else
            {
                startDate = GetFirstDayOfPeriod(fecha, periodicidad.TipoPeriodicidad);
                endDate = GetLastDayOfPeriod(fecha, periodicidad.TipoPeriodicidad);
            }

            // Obtener el filtro
            OldFiltro filtroProductoFecha = FiltrosHelper.RangoFechas(FiltrosHelper.CrearFiltro(), startDate, endDate);
            OldFiltro filtro = FiltrosHelper.IdsComercios(filtroProductoFecha, new List<int> { idComercio });

            return await GetTransacciones(filtro, periodicidad.TipoPeriodicidad);
        }

        /// <summary>
        /// Requests a single series built from filtro with ObtenerTransacciones set, grouped by
        /// period unless the periodicity is a date range. Both the net and the transactions come
        /// from that first series. Each transaction is wrapped as PFMTransaccion and given its
        /// categories through SetCategories.
        /// </summary>
        private async Task<TransaccionesResponse> GetTransacciones(OldFiltro filtro, TipoPeriodicidad periodicidad)
        {
            var serieRequest = new SeriesRequest
            {
                AgruparPorPeriodos = periodicidad != TipoPeriodicidad.RangoFechas,
                Periodicidad = periodicidad.ToNewPeriodicidadPFM(),
                Filtro = filtro.ToNewPFMFiltro(),
                FiltrosSeries = new List<Filtro> { filtro.ToNewPFMFiltro() },
                ObtenerTransacciones = true
            };

            // Recuperar la serie con sus transacciones
            var seriesResponse = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().GetSeries(serieRequest));

            return new TransaccionesResponse
            {
                Neto = seriesResponse.Series.First().Neto,
                Transacciones = seriesResponse.Series.First().Transacciones.Select(t => new PFMTransaccion(t).SetCategories())
            };
        }

        /// <summary>
        /// Compares the totals of two periods. Outside date-range mode only each fechaInicio
        /// matters: it is snapped to the start and end of its own period, so fechaFin1 and
        /// fechaFin2 have no effect. Example: monthly with fechaInicio1 in January and fechaInicio2
        /// in February compares all of January with all of February.
        /// </summary>
        public async Task<ComparativaIngresosGastosResponse> GetComparativaIngresosGastos(int idCategoria, DateTime fechaInicio1, DateTime fechaFin1, DateTime fechaInicio2, DateTime fechaFin2)
        {
            if (!App.Usuario.PfmLogado)
            {
                return LanzarErrorNoAutenticado<ComparativaIngresosGastosResponse>();
            }
            List<string> productos = (await GetProductosGrafica()).Productos;

            // Obtener la periodicidad correcta
            TipoPeriodicidad periodicidad = GetTipoPeriodicidad();

            // Ajustar fechas al principio y fin del periodo segun la periodicidad
            DateTime startDate1 = GetFirstDayOfPeriod(fechaInicio1, periodicidad);
            DateTime endDate1 = periodicidad == TipoPeriodicidad.RangoFechas ? GetLastDayOfPeriod(fechaFin1, periodicidad) : GetLastDayOfPeriod(fechaInicio1, periodicidad);
            DateTime startDate2 = GetFirstDayOfPeriod(fechaInicio2, periodicidad);
            DateTime endDate2 = periodicidad == TipoPeriodicidad.RangoFechas ? GetLastDayOfPeriod(fechaFin2, periodicidad) : GetLastDayOfPeriod(fechaInicio2, periodicidad);
            // The main filter spans from the earlier start to the later end, so both periods fit
            // in one request.
            var startDateMin = startDate1 < startDate2 ? startDate1 : startDate2;
            var endDateMax = endDate1 < endDate2 ? endDate2 : endDate1;

            // Obtener los filtros de ingresos, gastos netos y excluidos
            OldFiltro baseFiltro = FiltrosHelper.CrearFiltro();
            OldFiltro filtroProductoFecha = FiltrosHelper.RangoFechas(FiltrosHelper.Productos(baseFiltro, productos), startDateMin, endDateMax);
            OldFiltro filtro = FiltrosHelper.TiposCategorias(filtroProductoFecha, new List<string> { INGRESOS, GASTOS, EXCLUIDO });

            // An idCategoria of 0 means no category restriction. Any other value is sent in the
            // negative form used elsewhere in this class.
            if (idCategoria != 0)
            {
                string idCategoriaFiltro = (-(Math.Abs(idCategoria))).ToString();
                FiltrosHelper.IdsCategorias(filtro, new List<string> { idCategoriaFiltro });
            }

            // Eight series filters: income, expenses, net and excluded for the first period, then
            // the same four for the second.
            var filtros1 = GetFiltrosIngresosGastosNetosExcluidos(startDate1, endDate1);
            var filtros2 = GetFiltrosIngresosGastosNetosExcluidos(startDate2, endDate2);

            // Grouping is switched off and the periodicity sent is always the date-range one,
            // whatever the user's setting. Each series is therefore bounded only by its own
            // filter's range.
            var serieRequest = new SeriesRequest
            {
                AgruparPorPeriodos = false,
                Periodicidad = TipoPeriodicidad.RangoFechas.ToNewPeriodicidadPFM(),
                Filtro = filtro.ToNewPFMFiltro(),
                FiltrosSeries = filtros1.Concat(filtros2).ToList()
            };


            // Recuperar las series de ambos periodos
            var seriesResponse = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().GetSeries(serieRequest));
            var seriesEnumerator = seriesResponse.Series.Select(s => new OldSerie(s)).ToList().GetEnumerator();
            // Each read consumes four series in order, so the first call takes the first period's
            // totals and the second takes the second period's.
            var response = new ComparativaIngresosGastosResponse
            {
                IngresosGastos1 = GetIngresosGastosFromResponse(ref seriesEnumerator),
                IngresosGastos2 = GetIngresosGastosFromResponse(ref seriesEnumerator)
            }; ;
            return response;
        }

        /// <summary>
        /// Category comparison with idCategoria 0, meaning the parent-category list with children
        /// included.
        /// </summary>
        public async Task<ComparativaIngresosGastosCategoriasResponse> GetComparativaGastosCategorias(DateTime fechaInicio1, DateTime fechaFin1, DateTime fechaInicio2, DateTime fechaFin2)
        {
            return await GetComparativaGastosCategorias(0, fechaInicio1, fechaFin1, fechaInicio2, fechaFin2);
        }

        /// <summary>
        /// Category comparison between two periods, with the same date snapping as
        /// GetComparativaIngresosGastos. With idCategoria 0 the series cover the parent categories,
        /// each including its children. Otherwise they cover that category's subcategories, each on
        /// its own. Unlike the totals comparison, grouping and periodicity follow the user's
        /// setting.
        /// </summary>
        public async Task<ComparativaIngresosGastosCategoriasResponse> GetComparativaGastosCategorias(int idCategoria, DateTime fechaInicio1, DateTime fechaFin1, DateTime fechaInicio2, DateTime fechaFin2)
        {
            if (!App.Usuario.PfmLogado)
            {
                return LanzarErrorNoAutenticado<ComparativaIngresosGastosCategoriasResponse>();
            }
            List<string> productos = (await GetProductosGrafica()).Productos;

            // Obtener la periodicidad correcta
            TipoPeriodicidad periodicidad = GetTipoPeriodicidad();

            // Ajustar fechas al principio y fin del periodo segun la periodicidad
            DateTime startDate1 = GetFirstDayOfPeriod(fechaInicio1, periodicidad);
            DateTime endDate1 = periodicidad == TipoPeriodicidad.RangoFechas ? GetLastDayOfPeriod(fechaFin1, periodicidad) : GetLastDayOfPeriod(fechaInicio1, periodicidad);
            DateTime startDate2 = GetFirstDayOfPeriod(fechaInicio2, periodicidad);
            DateTime endDate2 = periodicidad == TipoPeriodicidad.RangoFechas ? GetLastDayOfPeriod(fechaFin2, periodicidad) : GetLastDayOfPeriod(fechaInicio2, periodicidad);
            var startDateMin = startDate1 < startDate2 ? startDate1 : startDate2;
            var endDateMax = endDate1 < endDate2 ? endDate2 : endDate1;

            // Obtener los filtros de ingresos, gastos netos y excluidos
            OldFiltro baseFiltro = FiltrosHelper.CrearFiltro();
            OldFiltro filtroProductoFecha = FiltrosHelper.RangoFechas(FiltrosHelper.Productos(baseFiltro, productos), startDateMin, endDateMax);
            OldFiltro filtro = FiltrosHelper.TiposCategorias(filtroProductoFecha, new List<string> { INGRESOS, GASTOS, EXCLUIDO });

            if (idCategoria != 0)
            {
                string idCategoriaFiltro = (-(Math.Abs(idCategoria))).ToString();
                FiltrosHelper.IdsCategorias(filtro, new List<string> { idCategoriaFiltro });
            }

            IEnumerable<PFMCategoria> categorias = idCategoria != 0 ? GetCategoriasAFiltrar(idCategoria) : GetCategoriasAFiltrar();

            IEnumerable<Filtro> filtrosCategorias1 = GetFiltroCategorias(categorias, startDate1, endDate1, idCategoria == 0);
            IEnumerable<Filtro> filtrosCategorias2 = GetFiltroCategorias(categorias, startDate2, endDate2, idCategoria == 0);

            // The series come in this order: every category for period one, then every category
            // for period two. The two GetCategoriasFromResponse calls below rely on the same
            // categorias sequence to split them at the right point.
            var serieRequest = new SeriesRequest
            {
                AgruparPorPeriodos = periodicidad != TipoPeriodicidad.RangoFechas,
                Periodicidad = periodicidad.ToNewPeriodicidadPFM(),
                Filtro = filtro.ToNewPFMFiltro(),
                FiltrosSeries = filtrosCategorias1.Concat(filtrosCategorias2).ToList()
            };

            // Recuperar las series de categorias de ambos periodos
            var seriesResponse = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().GetSeries(serieRequest));
            var seriesEnumerator = seriesResponse.Series.Select(s => new OldSerie(s)).ToList().GetEnumerator();
            IngresosGastosCategoriasResponse ingresosGastosCategorias1 = GetCategoriasFromResponse(ref seriesEnumerator, categorias);
            IngresosGastosCategoriasResponse ingresosGastosCategorias2 = GetCategoriasFromResponse(ref seriesEnumerator, categorias);
            return new ComparativaIngresosGastosCategoriasResponse
            {
                IngresosGastosCategorias1 = ingresosGastosCategorias1,
                IngresosGastosCategorias2 = ingresosGastosCategorias2
            };
        }

        /// <summary>
        /// Combines the totals comparison and the category comparison in one request. The series
        /// order is four totals for period one, four for period two, the categories for period one,
        /// then the categories for period two. The four reads below follow that order exactly.
        /// </summary>
        public async Task<ComparativaIngresosGastosCategoriasCompletaResponse> GetComparativaIngresosGastosCategoriasCompleta(int idCategoria, DateTime fechaInicio1, DateTime fechaFin1, DateTime fechaInicio2, DateTime fechaFin2)
        {
            if (!App.Usuario.PfmLogado)
            {
                return LanzarErrorNoAutenticado<ComparativaIngresosGastosCategoriasCompletaResponse>();
            }
            List<string> productos = (await GetProductosGrafica()).Productos;

            // Obtener la periodicidad correcta 
            TipoPeriodicidad periodicidad = GetTipoPeriodicidad();

            // Ajustar fechas al principio y fin del periodo segun la periodicidad 
            DateTime startDate1 = GetFirstDayOfPeriod(fechaInicio1, periodicidad);
            DateTime endDate1 = periodicidad == TipoPeriodicidad.RangoFechas ? GetLastDayOfPeriod(fechaFin1, periodicidad) : GetLastDayOfPeriod(fechaInicio1, periodicidad);
            DateTime startDate2 = GetFirstDayOfPeriod(fechaInicio2, periodicidad);
            DateTime endDate2 = periodicidad == TipoPeriodicidad.RangoFechas ? GetLastDayOfPeriod(fechaFin2, periodicidad) : GetLastDayOfPeriod(fechaInicio2, periodicidad);
            var startDateMin = startDate1 < startDate2 ? startDate1 : startDate2;
            var endDateMax = endDate1 < endDate2 ? endDate2 : endDate1;


            // Obtener los filtros de ingresos, gastos netos y excluidos
            OldFiltro baseFiltro = FiltrosHelper.CrearFiltro();
            OldFiltro filtroProductoFecha = FiltrosHelper.RangoFechas(FiltrosHelper.Productos(baseFiltro, productos), startDateMin, endDateMax);
            OldFiltro filtro = FiltrosHelper.TiposCategorias(filtroProductoFecha, new List<string> { INGRESOS, GASTOS, EXCLUIDO });

            if (idCategoria != 0)
            {
                string idCategoriaFiltro = (-(Math.Abs(idCategoria))).ToString();
                FiltrosHelper.IdsCategorias(filtro, new List<string> { idCategoriaFiltro });
            }

            var filtros1 = GetFiltrosIngresosGastosNetosExcluidos(startDate1, endDate1);
            var filtros2 = GetFiltrosIngresosGastosNetosExcluidos(startDate2, endDate2);

            IEnumerable<PFMCategoria> categorias = idCategoria != 0 ? GetCategoriasAFiltrar(idCategoria) : GetCategoriasAFiltrar();

            IEnumerable<Filtro> filtrosCategorias1 = GetFiltroCategorias(categorias, startDate1, endDate1, idCategoria == 0);
            IEnumerable<Filtro> filtrosCategorias2 = GetFiltroCategorias(categorias, startDate2, endDate2, idCategoria == 0);

            var serieRequest = new SeriesRequest
            {
                AgruparPorPeriodos = periodicidad.ToNewPeriodicidadPFM() == TipoPeriodicidad.RangoFechas.ToNewPeriodicidadPFM() ? false : true,
                Periodicidad = periodicidad.ToNewPeriodicidadPFM(),
                Filtro = filtro.ToNewPFMFiltro(),
                FiltrosSeries = filtros1.Concat(filtros2).Concat(filtrosCategorias1).Concat(filtrosCategorias2).ToList()
            };


            // Recuperar las series de ambos periodos
            var seriesResponse = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().GetSeries(serieRequest));
            var seriesEnumerator = seriesResponse.Series.Select(s => new OldSerie(s)).ToList().GetEnumerator();

            IngresosGastosResponse ingresosGastos1 = GetIngresosGastosFromResponse(ref seriesEnumerator);
            IngresosGastosResponse ingresosGastos2 = GetIngresosGastosFromResponse(ref seriesEnumerator);
            IngresosGastosCategoriasResponse ingresosGastosCategorias1 = GetCategoriasFromResponse(ref seriesEnumerator, categorias);
            IngresosGastosCategoriasResponse ingresosGastosCategorias2 = GetCategoriasFromResponse(ref seriesEnumerator, categorias);

            // For a date range, the four parts are returned as read. For other periodicities, each
            // part is first passed through Select with its own period's snapped start date.
            if (periodicidad == TipoPeriodicidad.RangoFechas)
            {
                return new ComparativaIngresosGastosCategoriasCompletaResponse
                {
                    ComparativaIngresosGastos = new ComparativaIngresosGastosResponse()
                    {
                        IngresosGastos1 = ingresosGastos1,
                        IngresosGastos2 = ingresosGastos2
                    },
                    ComparativaIngresosGastosCategorias = new ComparativaIngresosGastosCategoriasResponse()
                    {
                        IngresosGastosCategorias1 = ingresosGastosCategorias1,
                        IngresosGastosCategorias2 = ingresosGastosCategorias2
                    }
                };
            }

            return new ComparativaIngresosGastosCategoriasCompletaResponse
            {
                ComparativaIngresosGastos = new ComparativaIngresosGastosResponse()
                {
                    IngresosGastos1 = ingresosGastos1.Select(startDate1),
                    IngresosGastos2 = ingresosGastos2.Select(startDate2)
                },
                ComparativaIngresosGastosCategorias = new ComparativaIngresosGastosCategoriasResponse()
                {
                    IngresosGastosCategorias1 = ingresosGastosCategorias1.Select(startDate1),
                    IngresosGastosCategorias2 = ingresosGastosCategorias2.Select(startDate2)
                }
            };
        }

        /// <summary>
        /// Compares a category's net for the month of fecha with the same month a year earlier,
        /// always by month whatever the user's periodicity. The main filter spans from the start of
        /// last year's month to the end of this one. Two series are requested: last year's month
        /// first, then the current month.
        /// </summary>
        public async Task<EstimadoPorCategoriaResponse> GetEstimadoPorCategoria(DateTime fecha, int idCategoria)
        {
            if (!App.Usuario.PfmLogado)
            {
                return LanzarErrorNoAutenticado<EstimadoPorCategoriaResponse>();
            }
            // Obtener la periodicidad correcta
            TipoPeriodicidad periodicidad = TipoPeriodicidad.Mensual;

            // Ajustar fechas al principio y fin del periodo segun la periodicidad
            DateTime startDate = GetFirstDayOfPeriod(fecha, periodicidad);
            DateTime endDate = GetLastDayOfPeriod(fecha, periodicidad);

            // Used only to decide TipoCategoria; a category that is not found counts as income.
            var categoria = App.Usuario.PfmInfo.Categorias.Where(c => c.Id == idCategoria).FirstOrDefault();

            // Ajustar fechas del periodo del anyo anterior para el estimado
            DateTime startDateEstimado = GetFirstDayOfPeriod(fecha.AddYears(-1), periodicidad);
            DateTime endDateEstimado2 = GetLastDayOfPeriod(fecha.AddYears(-1), periodicidad);

            // Obtener el filtro del anyo anterior
            OldFiltro filtroAnyoAnterior2 = FiltrosHelper.IdsCategorias(FiltrosHelper.RangoFechas(FiltrosHelper.CrearFiltro(), startDateEstimado, endDateEstimado2), new List<string> { Math.Abs(idCategoria).ToString() });

            // Obtener el filtro del anyo de hoy por si el primer periodo esta vacio y he de mostrar el segundo
            OldFiltro filtroAnyoActual = FiltrosHelper.IdsCategorias(FiltrosHelper.RangoFechas(FiltrosHelper.CrearFiltro(), startDate, endDate), new List<string> { Math.Abs(idCategoria).ToString() });

            // Obtener los filtros de las series
            var filtrosSeries = new List<Filtro> { filtroAnyoAnterior2.ToNewPFMFiltro(), filtroAnyoActual.ToNewPFMFiltro() };
            // The filters here carry only a range and the category, with the id made positive,
            // which in this class means the category without its children. No product filter is
            // applied in this method.
            OldFiltro baseFiltro = FiltrosHelper.CrearFiltro();
            OldFiltro filtro = FiltrosHelper.IdsCategorias(FiltrosHelper.RangoFechas(baseFiltro, startDateEstimado, endDate), new List<string> { Math.Abs(idCategoria).ToString() });
            var serieRequest = new SeriesRequest
            {
                AgruparPorPeriodos = periodicidad.ToNewPeriodicidadPFM() == TipoPeriodicidad.RangoFechas.ToNewPeriodicidadPFM() ? false : true,
                Periodicidad = periodicidad.ToNewPeriodicidadPFM(),
                Filtro = filtro.ToNewPFMFiltro(),
                FiltrosSeries = filtrosSeries
            };

            // Recuperar las series
            var seriesResponse = await _cacheService.GetPfmDataNoCache(() => Mvx.IoCProvider.Resolve<IPfmService>().GetSeries(serieRequest));
            // Estimado is the net of the first group of the first series (last year's month).
            // Valor is the net of the last group of the second series (the current month).
            double ultimoMesAnteriorAnyoAnterior = (double)seriesResponse.Series.ElementAt(0).Agrupaciones.FirstOrDefault().Neto;
            double primerMesActualAnyoActual = (double)seriesResponse.Series.ElementAt(1).Agrupaciones.LastOrDefault().Neto;

            // TipoCategoria is Ingresos when the category's type is INGRESOS or the category is
            // not found; every other type, excluded included, maps to Gastos. FechaGastoActual is
            // the end of the current month, and FechaGastoAnioAnterior is the start of last year's
            // month.
            return new EstimadoPorCategoriaResponse
            {
                Estimado = ultimoMesAnteriorAnyoAnterior,
                Valor = primerMesActualAnyoActual,
                TipoCategoria = (categoria?.TipoCategoria ?? PFMFinanzasManager.INGRESOS) == PFMFinanzasManager.INGRESOS ? MisFinanzasTipoSerieEnum.Ingresos : MisFinanzasTipoSerieEnum.Gastos,
                FechaGastoActual = endDate,
                FechaGastoAnioAnterior = startDateEstimado
            };
        }

        /// <summary>
        /// Reads the next four series as income, expenses, net and excluded, matching
        /// GetFiltrosIngresosGastosNetosExcluidos. The enumerator is a struct, so it is passed by
        /// ref. Without ref, each call would advance its own copy, and a second call would read the
        /// same series again. Any series missing at the end is replaced with
        /// OldSerie.CreateEmpty().
        /// </summary>
        private IngresosGastosResponse GetIngresosGastosFromResponse(ref List<OldSerie>.Enumerator enumeratorSeriesResponse)
        {
            return new IngresosGastosResponse
            {
                Ingresos = enumeratorSeriesResponse.MoveNext() ? enumeratorSeriesResponse.Current : OldSerie.CreateEmpty(),
                Gastos = enumeratorSeriesResponse.MoveNext() ? enumeratorSeriesResponse.Current : OldSerie.CreateEmpty(),
                Neto = enumeratorSeriesResponse.MoveNext() ? enumeratorSeriesResponse.Current : OldSerie.CreateEmpty(),
                Excluidos = enumeratorSeriesResponse.MoveNext() ? enumeratorSeriesResponse.Current : OldSerie.CreateEmpty()
            };
        }

        /// <summary>
        /// Pairs each category in categoriasEntrada with the next series, in order, and files it
        /// under expenses, income or excluded by its type. A series is consumed before the type is
        /// checked, so a category of any other type still uses up its series and is dropped. Once
        /// the series run out, the remaining categories are skipped.
        /// </summary>
        private IngresosGastosCategoriasResponse GetCategoriasFromResponse(ref List<OldSerie>.Enumerator enumeratorSeriesResponse, IEnumerable<PFMCategoria> categoriasEntrada)
        {
            var categoriasGastos = new List<CategoriaFinanzas>();
            var categoriasIngresos = new List<CategoriaFinanzas>();
            var categoriasExcluidas = new List<CategoriaFinanzas>();
            foreach (var i in categoriasEntrada)
            {
                if (enumeratorSeriesResponse.MoveNext())
                {
                    if (i.TipoCategoria == GASTOS)
                    {
                        categoriasGastos.Add(new CategoriaFinanzas
                        {
                            IdCategoria = i.Id,
                            Serie = enumeratorSeriesResponse.Current
                        });
                    }
                    else if (i.TipoCategoria == INGRESOS)
                    {
                        categoriasIngresos.Add(new CategoriaFinanzas
                        {
                            IdCategoria = i.Id,
                            Serie = enumeratorSeriesResponse.Current
                        });
                    }
                    else if (i.TipoCategoria == EXCLUIDO)
                    {
                        categoriasExcluidas.Add(new CategoriaFinanzas
                        {
                            IdCategoria = i.Id,
                            Serie = enumeratorSeriesResponse.Current
                        });
                    }
                }
            }
            // CategoriaExcluida is the excluded category with id 210 when present. Otherwise it is
            // the first excluded category, and failing that an empty placeholder from
            // CategoriaFinanzas.CreateEmpty().
            CategoriaFinanzas categoriaExcluida = categoriasExcluidas.Where(c => c.IdCategoria == 210).FirstOrDefault() ?? categoriasExcluidas.FirstOrDefault() ?? CategoriaFinanzas.CreateEmpty();

            return new IngresosGastosCategoriasResponse
            {
                CategoriasIngresos = categoriasIngresos,
                CategoriasGastos = categoriasGastos,
                CategoriasExcluidas = categoriasExcluidas,
                CategoriaExcluida = categoriaExcluida
            };
        }

        /// <summary>
        /// Returns a new response of type T carrying the not-authenticated error set through
        /// CreateEmptyWithError, rather than throwing. The public methods return it straight to
        /// their callers.
        /// </summary>
        private T LanzarErrorNoAutenticado<T>() where T : FinanzasResponse,new()
        {
            T response = new();
            response.CreateEmptyWithError("Usuario no autenticado en finanzas");
            return response;
        }

        // Recoger de perfil las fechas de inicio y fin de Mis Finanzas
        // IMPORTANTE_A_TENER_EN_CUENTA!! Si no estan seteadas en perfil ponemos la fechas por defecto
        private DateTime GetDefaultStartDate(TipoPeriodicidad periodicidad)
        {
            // Starts ELEMENTOSPORSERIE - 1 periods before today and snaps to the start of that
            // period. Example with 4: monthly goes back three months to the 1st, and weekly goes
            // back 21 days to that week's Sunday. Annual goes back GetNumerosAniosMostrarGrafica()
            // years, which is NUMEROANIOSAMOSTAR (2), to 1 January. RangoFechas and any other
            // value use the monthly rule.
            DateTime fechaInicio;
            switch (periodicidad)
            {
                case TipoPeriodicidad.Diario:
                    fechaInicio = DateTime.Today.AddDays(-(ELEMENTOSPORSERIE - 1));
                    break;
                case TipoPeriodicidad.Mensual:
                    fechaInicio = DateTime.Today.AddMonths(-(ELEMENTOSPORSERIE - 1));
                    fechaInicio = GetFirstDayOfPeriod(fechaInicio, TipoPeriodicidad.Mensual);
                    break;
                case TipoPeriodicidad.Semanal:
                    fechaInicio = DateTime.Today.AddDays((7 * (ELEMENTOSPORSERIE - 1)) * -1);
                    fechaInicio = GetFirstDayOfPeriod(fechaInicio, TipoPeriodicidad.Semanal);
                    break;
                case TipoPeriodicidad.Anual:
                    fechaInicio = DateTime.Today.AddYears(-this.GetNumerosAniosMostrarGrafica());
                    fechaInicio = GetFirstDayOfPeriod(fechaInicio, TipoPeriodicidad.Anual);
                    break;
                default:
                    fechaInicio = DateTime.Today.AddMonths(-(ELEMENTOSPORSERIE - 1));
                    fechaInicio = GetFirstDayOfPeriod(fechaInicio, TipoPeriodicidad.Mensual);
                    break;
            }
            return new DateTime(fechaInicio.Year, fechaInicio.Month, fechaInicio.Day);
        }

        /// <summary>
        /// For the four fixed periodicities, the end is the last day of the period containing
        /// today, for example 31 December for annual or the Saturday on or after today for weekly.
        /// Any other periodicity, such as RangoFechas, gets DateTime.Now, which keeps the current
        /// time of day.
        /// </summary>
        private DateTime GetDefaultEndDate(TipoPeriodicidad periodicidad)
        {
            if (periodicidad == TipoPeriodicidad.Anual || periodicidad == TipoPeriodicidad.Mensual || periodicidad == TipoPeriodicidad.Semanal || periodicidad == TipoPeriodicidad.Diario)
            {
                return GetLastDayOfPeriod(DateTime.Today, periodicidad);
            }
            return DateTime.Now;
        }

        /// <summary>
        /// Fija la fecha al primer dia del principio del periodo en el que se encuentre la fecha que entra como parametro
        /// </summary>
        /// <param name="fecha">fecha de la cual se pretende ver a que periodo pertenece y fijarla al primero de la misma</param>
        /// <param name="periodicidad">Periodicidad usada en los filtros de la grafica</param>
        /// <returns></returns>
        public static DateTime GetFirstDayOfPeriod(DateTime fecha, TipoPeriodicidad periodicidad)
        {
            // Weekly periods start on Sunday: the offset is 0 minus the DayOfWeek number, so a
            // Wednesday (3) moves back three days. This branch uses AddDays, so any time of day in
            // fecha is kept; the other branches return midnight. Daily and date-range values are
            // simply truncated to the day.
            switch (periodicidad)
            {
                case TipoPeriodicidad.Anual:
                    return new DateTime(fecha.Year, 1, 1);
                case TipoPeriodicidad.Mensual:
                    return new DateTime(fecha.Year, fecha.Month, 1);
                case TipoPeriodicidad.Semanal:
                    int difference_from_monday = PFMFinanzasManager.DayOfWeekNumber(DayOfWeek.Sunday) - PFMFinanzasManager.DayOfWeekNumber(fecha.DayOfWeek);
                    return fecha.AddDays(difference_from_monday);
                case TipoPeriodicidad.Diario:
                    return new DateTime(fecha.Year, fecha.Month, fecha.Day); ;
                case TipoPeriodicidad.RangoFechas:
                default:
                    return new DateTime(fecha.Year, fecha.Month, fecha.Day); ;
            }
        }

        /// <summary>
        /// Fija la fecha al ultimo dia definido por la peridoicidad que se recibe
        /// </summary>
        /// <param name="fecha">fecha que se pretende fijar al final de su periodo</param>
        /// <param name="periodicidad">Periodicidad usada en los filtros de la grafica</param>
        /// <returns></returns>
        public static DateTime GetLastDayOfPeriod(DateTime fecha, TipoPeriodicidad periodicidad)
        {
            // Weekly periods end on Saturday: the offset is 6 minus the DayOfWeek number, so a
            // Wednesday (3) moves forward three days and a Sunday (0) moves forward six. As in
            // GetFirstDayOfPeriod, only the weekly branch keeps the time of day; the others return
            // midnight of the last day. Monthly uses DaysInMonth, so February ends on the 28th or
            // 29th as the year requires.
            switch (periodicidad)
            {
                case TipoPeriodicidad.Anual:
                    return new DateTime(fecha.Year, 12, 31);
                case TipoPeriodicidad.Mensual:
                    return new DateTime(fecha.Year, fecha.Month, DateTime.DaysInMonth(fecha.Year, fecha.Month));
                case TipoPeriodicidad.Semanal:
                    int difference_to_sunday = PFMFinanzasManager.DayOfWeekNumber(DayOfWeek.Saturday) - PFMFinanzasManager.DayOfWeekNumber(fecha.DayOfWeek);
                    return fecha.AddDays(difference_to_sunday);
                case TipoPeriodicidad.Diario:
                    return new DateTime(fecha.Year, fecha.Month, fecha.Day); ;
                case TipoPeriodicidad.RangoFechas:
                default:
                    return new DateTime(fecha.Year, fecha.Month, fecha.Day); ;
            }
        }

        /// <summary>
        /// Chooses a bucket size for expense distribution one step finer than the user's
        /// periodicity. Daily, date range and any other value throw NotImplementedException, so the
        /// distribution calls fail for those settings.
        /// </summary>
        private TipoPeriodicidad GetPeriodoDistribucionGastos(TipoPeriodicidad periodicidad)
        {
            switch (periodicidad)
            {
                case TipoPeriodicidad.Anual:
                    return TipoPeriodicidad.Mensual;
                case TipoPeriodicidad.Mensual:
                    return TipoPeriodicidad.Diario;
                case TipoPeriodicidad.Semanal:
                    return TipoPeriodicidad.Diario;
                case TipoPeriodicidad.Diario:
                    throw new NotImplementedException("Distribucion de gastos no definida para periocidad diaria");
                case TipoPeriodicidad.RangoFechas:
                    throw new NotImplementedException("Distribucion de gastos no definida para rango de fechas");
                default:
                    throw new NotImplementedException("Distribucion de gastos no definida para esta periodicidad");
            }
        }
        /// <summary>
        /// Numbers the days as DayOfWeek does, Sunday 0 through Saturday 6. The weekly boundary
        /// arithmetic in GetFirstDayOfPeriod and GetLastDayOfPeriod depends on this numbering.
        /// </summary>
        public static int DayOfWeekNumber(DayOfWeek dayOfWeek) => (int)dayOfWeek;

        /// <summary>
        /// Years of history before the current year for the annual chart. GetDefaultStartDate uses
        /// it as the annual start offset.
        /// </summary>
        public int GetNumerosAniosMostrarGrafica()
        {
            return NUMEROANIOSAMOSTAR;
        }
    }
}
