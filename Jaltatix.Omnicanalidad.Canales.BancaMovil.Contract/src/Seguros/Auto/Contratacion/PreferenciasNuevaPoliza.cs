/*
 * Payment method and effect date chosen for the new auto policy.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class PreferenciasNuevaPoliza
    {
        [DataMember]
        public FormaPagoAutomovil FormaPago { get; set; }

        [DataMember]
        public DateTime FechaEfecto { get; set; }

        /// <summary>
        /// Computed one-year term end with no DataMember, so data-contract serialization omits it;
        /// an effect on 15 March ends on 14 March next year, while 29 February first becomes 28
        /// February through AddYears and then 27 February.
        /// </summary>
        public DateTime FechaFinEfecto => this.FechaEfecto.AddYears(1).AddDays(-1);
    }
}
