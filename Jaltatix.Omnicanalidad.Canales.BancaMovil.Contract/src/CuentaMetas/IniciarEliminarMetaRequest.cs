using Newtonsoft.Json;
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas
{
    /// <summary>
    /// Request for starting goal deletion.
    /// </summary>
    public class IniciarEliminarMetaRequest
    {
        /// <summary>
        /// Identifier of the goal to be deleted.
        /// </summary>
        public Guid IdMeta { get; set; }

        /// <summary>
        /// IBAN of the destination IBAN that will receive the downloaded amount (if any).
        /// </summary>
        public string IbanCuentaDestino { get; set; }

        /// <summary>
        /// User or creator name, used in the authentication process.
        /// </summary>
        public string NombreCreador { get; set; }
    }
}
