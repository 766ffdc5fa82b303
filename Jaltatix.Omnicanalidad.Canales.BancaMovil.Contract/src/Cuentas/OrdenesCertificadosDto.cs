using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Clase contenedora de los datos de una orden de firma de un certificado.
    /// </summary>
    public class OrdenesCertificadosDto
    {
        /// <summary>
        /// Identificador de la operación.
        /// </summary>
        public Guid IdOperacion { get; set; }

        /// <summary>
        /// Fecha y hora de la operación.
        /// </summary>
        public DateTime FechaOperacion { get; set; }

        /// <summary>
        /// Tipo de certificado de la orden.
        /// </summary>
        public TipoCertificadoEnum TipoCertificado { get; set; }

        /// <summary>
        /// Cuenta a la que pertenece el certificado correspondiente a la orden.
        /// </summary>
        public string Cuenta { get; set; }

        /// <summary>
        /// Cuenta de cargo de la orden.
        /// </summary>
        public string CuentaCargo { get; set; }

        /// <summary>
        /// Estado de la orden a nivel firma/magic.
        /// </summary>
        public EstadosOperacionCertificadosDto Estado { get; set; }

        /// <summary>
        /// Código del tipo de operación de firma de la orden.
        /// </summary>
        public string TipoOperacionFirma { get; set; }

        /// <summary>
        /// Identificador que indica que la orden está pendiente de firma.
        /// </summary>
        public bool IsFirmaUsuarioPendiente { get; set; }

        /// <summary>
        /// Identificador del certificado. Este campo solo va informado cuando el certificado esta pendiente de firma.
        /// </summary>
        public string IdCertificado { get; set; }
    }
}
