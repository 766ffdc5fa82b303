/*
 * Read-only loan queries. Movements are fetched with a request object, the amortisation table and
 * situation with a loan-number string, and a list of loans through a parameterless call returning
 * GetPrestamosResponse.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Its;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Prestamos
{
    public interface IConsultasPrestamosManager
    {
        Task<ConsultaMovimientosPrestamoResponse> ConsultaMovimientosPrestamo(ConsultaMovimientosPrestamoRequest request);
        Task<ConsultaCuadroAmortizacionPrestamoResponse> ConsultarCuadroAmortizacionPrestamo(string numeroPrestamo);
        Task<ObtenerSituacionPrestamoResponse> ObtenerSituacionPrestamo(string numeroPrestamo);
        Task<GetPrestamosResponse> ObtenerPrestamosEFC();
    }
}
