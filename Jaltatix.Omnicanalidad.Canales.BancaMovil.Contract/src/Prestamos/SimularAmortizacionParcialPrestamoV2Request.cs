namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Importe is nullable here, so "not sent" stays distinct from 0. The type enum is
    /// TipoAmortizacionParcial, not TipoAmortizacion.
    /// </summary>
    [DataContract]
    public class SimularAmortizacionParcialPrestamoV2Request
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
        public decimal? Importe { get; set; }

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
        public TipoAmortizacionParcial TipoAmortizacion { get; set; }
    }
}
