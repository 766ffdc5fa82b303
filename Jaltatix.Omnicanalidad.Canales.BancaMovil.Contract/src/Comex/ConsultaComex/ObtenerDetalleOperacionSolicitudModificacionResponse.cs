using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Respuesta de la consulta de detalle de operación Solicitud de Modificación CDI
    /// </summary>
    public class ObtenerDetalleOperacionSolicitudModificacionResponse: BaseApiResponse
    {
        /// <summary>
        /// Detail of an amendment request. Compared with an opening request, the beneficiary is
        /// reduced to a name only.
        /// </summary>
        public EstadosOperacionComex Estado { get; set; }
        public DatosGeneralesComex DatosGenerales { get; set; }
        public DatosOrdenanteSolicitudModificacionCDI DatosOrdenante { get; set; }
        public string NombreBeneficiario { get; set; }
        public DatosPersonaContactoSolicitudModificacionCDI PersonaContacto { get; set; }
        public DatosFirma Firmantes { get; set; }
        /// <summary>
        /// Null when the operation has no expiry date.
        /// </summary>
        public DateTime? FechaCaducidad { get; set; }
    }
}
