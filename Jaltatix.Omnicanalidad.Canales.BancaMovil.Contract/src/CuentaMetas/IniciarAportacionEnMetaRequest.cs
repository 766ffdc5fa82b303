using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas
{
    /// <summary>
    /// Request for starting a contribution to a goal.
    /// </summary>
    public class IniciarAportacionEnMetaRequest
    {
        /// <summary>
        /// User name
        /// </summary>
        public string NombreUsuario { get; set; }

        /// <summary>
        /// Goal identifier
        /// </summary>
        public Guid IdMeta { get; set; }

        /// <summary>
        /// Source account IBAN
        /// </summary>
        public string CuentaOrigen { get; set; }

        /// <summary>
        /// Contribution amount
        /// </summary>
        public decimal ImporteAportacion { get; set; }
    }
}
