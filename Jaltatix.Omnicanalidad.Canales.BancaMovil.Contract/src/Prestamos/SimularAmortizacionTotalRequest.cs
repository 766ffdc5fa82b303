namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Full repayment needs no amount. IBAN_Origen keeps the underscore as its wire name.
    /// </summary>
    [DataContract]
    public class SimularAmortizacionTotalRequest
    {
        /// <summary>
        /// Nombre del creador.
        /// </summary>
        [DataMember]
        public string NombreCreador { get; set; }

        /// <summary>
        /// IBAN de la cuenta.
        /// </summary>
        [DataMember]
        public string IBAN_Origen { get; set; }

        /// <summary>
        /// Número del préstamo seleccionado
        /// </summary>
        [DataMember]
        public string Prestamo { get; set; }
    }
}
