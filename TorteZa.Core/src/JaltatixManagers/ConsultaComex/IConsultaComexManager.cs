/*
 * Declares two asynchronous foreign-trade detail lookups, one for opening requests and one for
 * modification requests, both keyed by operation Guid.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.ConsultaComex
{
    public interface IConsultaComexManager
    {
        Task<ObtenerDetalleOperacionSolicitudAperturaResponse> ObtenerDetalleOperacionSolicitudApertura(Guid idOperacion);   
        Task<ObtenerDetalleOperacionSolicitudModificacionResponse> ObtenerDetalleOperacionSolicitudModificacion(Guid idOperacion);
    }
}
