/*
 * Refit client that reads the detail of an anticipo or a disposicion request, each addressed by
 * the Guid idOperacion placed in the route.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Factoring;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IFactoringService
    {
        [Get("/api/Factoring/anticipo/solicitud/{idOperacion}/detalle")]
        Task<AnticipoDetalleResponse> DetalleAnticipo([AliasAs("idOperacion")] Guid idOperacion);

        [Get("/api/Factoring/disposicion/solicitud/{idOperacion}/detalle")]
        Task<DisposicionDetalleResponse> DetalleDisposicion([AliasAs("idOperacion")] Guid idOperacion);
    }
}
