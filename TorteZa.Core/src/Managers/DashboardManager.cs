/*
 * Builds personal-finance data for the current user: an income-versus-expenses series pair, an
 * expense distribution for a given date, and the home movement feed. Each public method first
 * checks App.Usuario.PfmLogado. If the user is not logged in, it returns an empty response that
 * carries an error instead of throwing. Requests combine FiltrosHelper filters with the user's
 * periodicity and are sent to IPfmService through the cache service's no-cache wrapper. Returned
 * series are wrapped in OldSerie.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers.Models;
using TorteZa.Core.Managers.PFMFinanzas.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TipoPeriodicidad = TorteZa.Core.Models.TipoPeriodicidad;
using TipoPeriodicidadPfm = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.TipoPeriodicidad;

namespace TorteZa.Core.Managers
{
    public class DashboardManager : IDashboardManager
    {
        #region InformeIngresosGastos

        public async Task<IngresosGastosResponse> InformeIngresosGatos()
        {
            IPFMFinanzasManager pfmFinanzasManager = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>();
            ICacheService cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            // App.Usuario must be non-null here, because it is dereferenced without a null check.
            if (!App.Usuario.PfmLogado)
            {
                return LanzarErrorNoAutenticado<IngresosGastosResponse>();
            }

            List<string> productos = (await pfmFinanzasManager.GetProductosGrafica()).Productos;

            PeriodicidadFinanzas periodicidadUsuario = pfmFinanzasManager.GetPeriodicidad();
            TipoPeriodicidad periodcidad = periodicidadUsuario.TipoPeriodicidad;
            DateTime startDate = PFMFinanzasManager.GetFirstDayOfPeriod(periodicidadUsuario.FechaInicio, periodcidad);
            DateTime endDate = PFMFinanzasManager.GetLastDayOfPeriod(periodicidadUsuario.FechaFin, periodcidad);

            // The main filter restricts to the chart products, the date range, and both Income and
            // Expenses categories. The per-series filters below split Income from Expenses without
            // the product restriction.
            var filtro = FiltrosHelper.TiposCategorias(
                FiltrosHelper.RangoFechas(FiltrosHelper.Productos(FiltrosHelper.CrearFiltro(), productos), startDate, endDate),
                new List<string>() { "Income", "Expenses" }
            );

            var filtros = GetFiltrosIngresosGastos(startDate, endDate);

            // Grouping by periods is switched off only for RangoFechas.
            SeriesRequest request = new SeriesRequest()
            {
                AgruparPorPeriodos = periodcidad != TipoPeriodicidad.RangoFechas,
                Periodicidad = periodcidad.ToNewPeriodicidadPFM(),
                Filtro = filtro.ToNewPFMFiltro(),
                FiltrosSeries = filtros.Select(f => f.ToNewPFMFiltro()).ToList()
            };

            // The series are wrapped in OldSerie and handed on as a List enumerator, so they are
            // read in the same order as FiltrosSeries.
            var enumeratorSeriesResponse = (await cacheService.GetPfmDataNoCache<SeriesResponse>(async () =>
            {
                return await Mvx.IoCProvider.Resolve<IPfmService>().GetSeries(request);
            })).Series.Select(s => new OldSerie(s)).ToList().GetEnumerator();

            return GetIngresosGastosFromResponse(ref enumeratorSeriesResponse);
        }

        private IEnumerable<OldFiltro> GetFiltrosIngresosGastos(DateTime startDate, DateTime endDate)
        {

            var filtroIngresos = FiltrosHelper.TiposCategorias(
                    FiltrosHelper.RangoFechas(FiltrosHelper.CrearFiltro(), startDate, endDate),
                    new List<string>() { "Income" }
                );
            var filtroGastos = FiltrosHelper.TiposCategorias(
                FiltrosHelper.RangoFechas(FiltrosHelper.CrearFiltro(), startDate, endDate),
                new List<string>() { "Expenses" }
            );

            // Order matters because the series are read back by position: Income must stay first
            // and Expenses second.
            return new List<OldFiltro>() { filtroIngresos, filtroGastos };
        }

        /// <summary>
        /// Object-initializer assignments run in written order, so the first series becomes
        /// Ingresos and the second becomes Gastos. With one series returned, Gastos is
        /// OldSerie.CreateEmpty(), and with none, both are empty. Passing by ref keeps the struct
        /// enumerator advancing in place.
        /// </summary>
        private IngresosGastosResponse GetIngresosGastosFromResponse(ref List<OldSerie>.Enumerator enumeratorSeriesResponse)
        {
            return new IngresosGastosResponse()
            {
                Ingresos = enumeratorSeriesResponse.MoveNext() ? enumeratorSeriesResponse.Current : OldSerie.CreateEmpty(),
                Gastos = enumeratorSeriesResponse.MoveNext() ? enumeratorSeriesResponse.Current : OldSerie.CreateEmpty()
            };
        }
        #endregion

        #region DistribucionGastos

        public async Task<GastosResponse> GetDistribucionGastos(DateTime fecha)
        {
            IPFMFinanzasManager pfmFinanzasManager = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>();
            ICacheService cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            if (!App.Usuario.PfmLogado)
            {
                return LanzarErrorNoAutenticado<GastosResponse>();
            }

            // If the profile has no periodicity, GetTipoPeriodicidad returns RangoFechas, and
            // GetPeriodoDistribucionGastos then throws NotImplementedException.
            TipoPeriodicidad periodicidadUsuario = GetTipoPeriodicidad();
            TipoPeriodicidadPfm periodicidad = GetPeriodoDistribucionGastos(periodicidadUsuario);
            
            List<string> productos = (await pfmFinanzasManager.GetProductosGrafica()).Productos;

            // Both bounds are derived from the same fecha with the user's periodicity.
            DateTime startDate = PFMFinanzasManager.GetFirstDayOfPeriod(fecha, periodicidadUsuario);
            DateTime endDate = PFMFinanzasManager.GetLastDayOfPeriod(fecha, periodicidadUsuario);

            List<string> tipos = new List<string>() { "Expenses" };
            var filtro = FiltrosHelper.Productos(
                FiltrosHelper.TiposCategorias(
                    FiltrosHelper.RangoFechas(FiltrosHelper.CrearFiltro(), startDate, endDate), tipos
                ),
                productos
            );

            // Only one series filter is sent, and it repeats the main filter.
            SeriesRequest request = new SeriesRequest()
            {
                AgruparPorPeriodos = true,
                Periodicidad = periodicidad,
                Filtro = filtro.ToNewPFMFiltro(),
                FiltrosSeries = new() { filtro.ToNewPFMFiltro() }
            };

            var response = await cacheService.GetPfmDataNoCache<SeriesResponse>(async () =>
            {
                return await Mvx.IoCProvider.Resolve<IPfmService>().GetSeries(request);
            });

            // First() throws InvalidOperationException if the service returns no series.
            return new GastosResponse()
            {
                Gastos = new OldSerie(response.Series.First())
            };

        }

        private TipoPeriodicidad GetTipoPeriodicidad()
        {
            IPerfilUsuarioManager perfilUsuarioManager = Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>();
            // Any missing link in the profile chain, including a null App.Usuario, falls back to
            // RangoFechas.
            if (App.Usuario?.Perfil?.Configuracion?.Pfm?.Finanzas?.Filtro?.Periodicidad == null)
                return TipoPeriodicidad.RangoFechas;
            else
                return perfilUsuarioManager.MapTipoPeriodicidadPfm(App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Filtro.Periodicidad);
        }

        /// <summary>
        /// Maps the user periodicity to the PFM grouping unit. Trimestral groups by Month, the same
        /// as Mensual. Diario, RangoFechas and any other value throw.
        /// </summary>
        private TipoPeriodicidadPfm GetPeriodoDistribucionGastos(TipoPeriodicidad periodicidad)
        {
            switch (periodicidad)
            {
                case TipoPeriodicidad.Anual: return TipoPeriodicidadPfm.Year;
                case TipoPeriodicidad.Mensual: return TipoPeriodicidadPfm.Month;
                case TipoPeriodicidad.Trimestral: return TipoPeriodicidadPfm.Month;
                case TipoPeriodicidad.Diario: throw new NotImplementedException("Distribucion de gastos no definida para periocidad diaria");
                case TipoPeriodicidad.RangoFechas: throw new NotImplementedException("Distribucion de gastos no definida para rango de fechas");
                default: throw new NotImplementedException("Distribucion de gastos no definida para esta periodicidad");
            }
        }

        #endregion

        #region FeedMovimientos
        public async Task<FeedMovimientosInformeResponse> FeedMovimientos()
        {
            if (!App.Usuario.PfmLogado)
            {
                return LanzarErrorNoAutenticado<FeedMovimientosInformeResponse>();
            }

            ICacheService cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            FeedHomeMovimientosRequest request = new FeedHomeMovimientosRequest()
            {
                ExcluirCatExcluded = App.Usuario.Perfil?.Configuracion?.Pfm?.Feed?.Excluido ?? false
            };

            FeedHomeMovimientosResponse response = await cacheService.GetPfmDataNoCache<FeedHomeMovimientosResponse>(() =>
            {
                return Mvx.IoCProvider.Resolve<IPfmService>().GetMovimientosFeedHome(request);
            });

            // When Feed is present, the two values differ only if Excluido was unset or changed
            // during the await. In that case the profile takes the value that was sent. When Feed
            // is missing, nothing is written.
            if (request.ExcluirCatExcluded != App.Usuario.Perfil?.Configuracion?.Pfm?.Feed?.Excluido
                && App.Usuario.Perfil?.Configuracion?.Pfm?.Feed != null)
            {
                App.Usuario.Perfil.Configuracion.Pfm.Feed.Excluido = request.ExcluirCatExcluded;
            }

            return new FeedMovimientosInformeResponse()
            {
                Movimientos = response.Movimientos.Select(m => new PFMTransaccion(m)),
                HayMasMovimientos = response.MasDatos
            };
        }
        #endregion

        /// <summary>
        /// Creates a new T and lets CreateEmptyWithError mark it with the not-authenticated
        /// message, so callers receive a response object rather than an exception.
        /// </summary>
        private T LanzarErrorNoAutenticado<T>() where T : FinanzasResponse, new()
        {
            T t = new T();
            t.CreateEmptyWithError("Usuario no autenticado en finanzas");
            return t;
        }
    }
}
