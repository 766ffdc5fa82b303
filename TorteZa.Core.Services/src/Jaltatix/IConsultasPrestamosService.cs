/*
 * Refit client contract for loan queries: movements filtered by a query object, plus the
 * amortization table and the situation of one loan identified by its numeroPrestamo string.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IConsultasPrestamosService
    {
        /// <summary>
        /// The request object's properties become query-string parameters of this GET.
        /// </summary>
        [Get("/api/prestamos/movimientos")]
        Task<ConsultaMovimientosPrestamoResponse> ConsultaMovimientosPrestamo([Query] ConsultaMovimientosPrestamoRequest request);

        [Get("/api/prestamos/{numeroPrestamo}/cuadro-amortizacion")]
        Task<ConsultaCuadroAmortizacionPrestamoResponse> ConsultarCuadroAmortizacionPrestamo([Query] string numeroPrestamo);

        [Get("/api/prestamos/{numeroPrestamo}/situacion")]
        Task<ObtenerSituacionPrestamoResponse> ObtenerSituacionPrestamo([Query] string numeroPrestamo);
    }
}
