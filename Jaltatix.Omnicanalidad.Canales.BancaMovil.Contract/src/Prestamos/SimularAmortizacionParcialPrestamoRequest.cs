namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Importe is non-nullable, so it arrives as 0 when not sent, and this happens for every type
    /// other than a fixed amount.
    /// </summary>
    [DataContract]
    public class SimularAmortizacionParcialPrestamoRequest
    {
        /// <summary>
        /// Nombre del creador.
        /// </summary>
        [DataMember]
        public string NombreCreador { get; set; }

        /// <summary>
        /// Importe de amortización (Solo si escoje Importe Fijo).
        /// </summary>
        [DataMember]
        public decimal Importe { get; set; }

        /// <summary>
        /// Iban de origen del pago.
        /// </summary>
        [DataMember]
        public string IbanOrigen { get; set; }

        /// <summary>
        /// Préstamo al que se le aplicará la amortización.
        /// </summary>
        [DataMember]
        public string Prestamo { get; set; }

        /// <summary>
        /// Tipo de amortización.
        /// </summary>
        [DataMember]
        public TipoAmortizacion TipoAmortizacion { get; set; }
    }
}
