using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas
{
    public class IniciarTraspasoEntreMetasRequest
    {
        /// <summary>
        /// Identificador origen
        /// </summary>
        public Guid IdMetaOrigen { get; set; }

        /// <summary>
        /// Identificador destino
        /// </summary>
        public Guid IdMetaDestino { get; set; }

        /// <summary>
        /// Importe traspaso
        /// </summary>
        public decimal Importe { get; set; }
        /// <summary>
        /// IBAN of the goals account that holds both goals.
        /// </summary>
        public string IbanCuentaMetas { get; set; }
        /// <summary>
        /// Name of the user who asks for the transfer.
        /// </summary>
        public string NombreUsuario { get; set; }
    }
}
