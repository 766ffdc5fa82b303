using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Clase contenedora de los datos de una solicitud de certificado.
    /// </summary>
    public class CertificadoDto
    {
        /// <summary>
        /// Identificador del certificado. Este campo solo va informado cuando la tarjeta está pendiente de firma.
        /// </summary>
        public string IdCertificado { get; set; }
        
        /// <summary>
        /// Identificador del tipo del certificado.
        /// </summary>
        public int TipoCertificado { get; set; }
        
        /// <summary>
        /// Descripción del tipo del certificado.
        /// </summary>
        public string TipoCertificadoDescripcion { get; set; }
        
        /// <summary>
        /// Fecha de solicitud del certificado.
        /// </summary>
        public DateTime FechaSolicitud { get; set; }

        /// <summary>
        /// Fecha de generación del certificado. En caso de que ene l momento de la consulta el certificado se encuentre pendiente de confirmación
        /// por firma, el campo irá informado con null.
        /// </summary>
        public DateTime? FechaCertificado { get; set; }
    }
}
