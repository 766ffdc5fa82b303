/*
 * Status of a transfer request: a status enum, a description, a rejection reason and an optional
 * date for that status.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class EstadoSolicitudTraspaso
    {
        public TipoEstadoSolicitudTraspasoEnum EstadoSolicitud { get; set; }
        public string Descripcion { get; set; }
        public string MotivoRechazo { get; set; }
        public DateTime? FechaEstadoSolicitud { get; set; }
    }
}
