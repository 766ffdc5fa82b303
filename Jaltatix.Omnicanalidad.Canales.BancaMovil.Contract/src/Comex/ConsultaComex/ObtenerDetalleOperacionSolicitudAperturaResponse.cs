/*
 * Returns the full detail of a Solicitud de Apertura CDI operation on top of BaseApiResponse, with
 * one object per section: general data, ordering party, contact person, beneficiary and its bank,
 * credit terms, goods and documents, and signatures.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Respuesta de la consulta de detalle de operación Solicitud de Apertura CDI
    /// </summary>
    public class ObtenerDetalleOperacionSolicitudAperturaResponse:BaseApiResponse
    {
        public EstadosOperacionComex Estado { get; set; }
        public DatosGeneralesComex DatosGenerales { get; set; }
        public DatosOrdenanteSolicitudAperturaCDI DatosOrdenante { get; set; }
        public DatosPersonaContactoSolicitudAperturaCDI DatosPersonaContacto { get; set; }
        public DatosBeneficiarioSolicitudAperturaCDI DatosBeneficiario { get; set; }
        public DatosBancoBeneficiarioSolicitudAperturaCDI DatosBancoBeneficiario { get; set; }
        public DatosCondicionadoCreditoDocumentarioSolicitudAperturaCDI CondicionadoCreditoDocumentario { get; set; }
        public DatosMercanciasDocumentosSolicitudAperturaCDI MercanciasYDocumentos { get; set; }
        public DatosFirma DatosFirma { get; set; }
        /// <summary>
        /// Nullable, unlike FechaVencimiento inside CondicionadoCreditoDocumentario, which is a
        /// plain DateTime and so always holds a value.
        /// </summary>
        public DateTime? FechaCaducidad { get; set; }
    }
}
