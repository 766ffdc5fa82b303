/*
 * Refit client mirroring the post-financing one, reading a pre-financed movement's detail by its
 * Guid operation id.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion.PreFinanciacion;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface ICuentasPreFinanciacionService
    {
        [Get("/api/cuentas/PreFinanciacion/movimientos/prefinanciacion/{idOperacion}")]
        Task<GetDetalleMovimientoPreFinanciacionResponse> GetDetalleMovimientoPreFinanciado([AliasAs("idOperacion")] Guid idOperacion);
    }
}
