/*
 * Declares a Refit client with one POST that sends a MovimientosTarjetaRequest body and binds the
 * idCuenta argument into the {pan} segment.
 */
using TorteZa.Core.Models;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IPMMovimientosService
    {
        [Post("/api/PM/tarjetas/{pan}/movimientos")]
        Task<MovimientosTarjetaResponse> GetPMTarjetaMovimientos([AliasAs("pan")] string idCuenta, [Body] MovimientosTarjetaRequest request);
    }
}
