/*
 * Result of the operations query: the BaseApiResponse fields plus OperacionAmortizacion summaries
 * with state, accounts, amount and pending-signature flag.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    [DataContract]
    public class ConsultaOperacionesAmortizacionResponse : BaseApiResponse
    {
        /// <summary>
        /// Operaciones de amortización parcial.
        /// </summary>
        [DataMember]
        public IEnumerable<OperacionAmortizacion> OperacionesAmortizacion { get; set; }
    }
}
