/*
 * Refit client contract with two GETs that return the detail of comex opening requests and comex
 * modification requests, each identified by an operation Guid in the route.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IConsultaComexService
    {
        [Get("/api/comex/consulta/solicitud-apertura/{idOperacion}/detalle")]
        Task<ObtenerDetalleOperacionSolicitudAperturaResponse> ObtenerDetalleOperacionSolicitudApertura(Guid idOperacion);

        [Get("/api/comex/consulta/solicitud-modificacion/{idOperacion}/detalle")]
        Task<ObtenerDetalleOperacionSolicitudModificacionResponse> ObtenerDetalleOperacionSolicitudModificacion(Guid idOperacion);
    }
}
