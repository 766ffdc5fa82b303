/*
 * Contract for the personal finance analysis screens. It covers product selection, movements
 * grouped by month, income and expense totals, spending distribution, top merchants, comparisons
 * between two date ranges and estimates per category. It also has helpers that move dates by a
 * periodicity. Several queries come as overload pairs where the second adds a category id to
 * narrow the same query.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using TorteZa.Core.Managers.Models;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.Managers
{
    public interface IPFMFinanzasManager
    {
        /// <summary>
        /// Callers that leave out the argument get disabled products as well, because the default
        /// is true.
        /// </summary>
        Task<TodosProductosPFM> GetPFMProductos(bool incluirDeshabilitados = true);
        Task<bool> SetPFMProductos(IEnumerable<PFMProducto> cuentas, IEnumerable<PFMProducto> tarjetas);
        /// <summary>
        /// Each date and amount bound is nullable, so a caller can leave any single limit open.
        /// </summary>
        Task<IEnumerable<MovimientoGroup>> GetMovimientosPorMeses(int productId, DateTime? fechaInicio, DateTime? fechaFin, double? importeMin, double? importeMax);
        List<TipoInformePfm> GetTiposInformesFavoritos();
        PeriodicidadFinanzas GetPeriodicidad();
        Task<IngresosGastosResponse> GetIngresosGastos(DateTime fechaFin);
        Task<IngresosGastosResponse> GetIngresosGastos(int categoria, DateTime fechaFin);
        Task<GastosResponse> GetDistribucionGastos(DateTime fecha);
        Task<GastosResponse> GetDistribucionGastos(DateTime mesInicio, DateTime mesFin);
        Task<IngresosGastosCategoriasResponse> GetIngresosGastosCategorias(DateTime fecha);
        Task<IngresosGastosCategoriasCompletaResponse> GetIngresosGastosCategoriasCompleta(DateTime fechaInicio);
        Task<IngresosGastosCategoriasCompletaResponse> GetIngresosGastosCategoriasCompleta(int idCategoria, DateTime fechaInicio);
        Task<TransaccionesResponse> GetTransaccionesDistribucionGastos(DateTime fecha);
        Task<TransaccionesResponse> GetTransaccionesPorCategoria(DateTime fecha, int idCategoria, bool incluirCategoriasHijas = false);
        Task<ComerciosTopResponse> GetComerciosTop(DateTime fecha, int numero);
        Task<TransaccionesResponse> GetTransaccionesPorComercio(DateTime fecha, int idComercio);
        /// <summary>
        /// The two periods are given as separate start and end pairs. Period 1 comes first and
        /// period 2 second, in the same order across all comparison methods.
        /// </summary>
        Task<ComparativaIngresosGastosResponse> GetComparativaIngresosGastos(int categoriaId, DateTime fechaInicio1, DateTime fechaFin1, DateTime fechaInicio2, DateTime fechaFin2) ;
        Task<ComparativaIngresosGastosCategoriasResponse> GetComparativaGastosCategorias(DateTime fechaInicio1, DateTime fechaFin1, DateTime fechaInicio2, DateTime fechaFin2);
        Task<ComparativaIngresosGastosCategoriasResponse> GetComparativaGastosCategorias(int categoriaId, DateTime fechaInicio1, DateTime fechaFin1, DateTime fechaInicio2, DateTime fechaFin2);
        Task<ComparativaIngresosGastosCategoriasCompletaResponse> GetComparativaIngresosGastosCategoriasCompleta(int idCategoria, DateTime fechaInicio1, DateTime fechaFin1, DateTime fechaInicio2, DateTime fechaFin2);
        Task<EstimadoPorCategoriaResponse> GetEstimadoPorCategoria(DateTime fecha, int idCategoria);
        /// <summary>
        /// CambiarPeriodo and PuedeCambiarPeriodo take the same date and step, so the check can be
        /// made with exactly the arguments the move will use.
        /// </summary>
        DateTime CambiarPeriodo(DateTime currentDate, int step);
        bool PuedeCambiarPeriodo(DateTime currentDate, int step);
        Task<ProductosResponse> GetProductosGrafica();
        /// <summary>
        /// This takes the periodicity explicitly, unlike CambiarPeriodo, so it can move by a
        /// periodicity other than the one GetPeriodicidad returns.
        /// </summary>
        DateTime AddPeriodToDate(DateTime currentDate, TipoPeriodicidad periodicidad, int value);
        int GetNumerosAniosMostrarGrafica();
    }
}
