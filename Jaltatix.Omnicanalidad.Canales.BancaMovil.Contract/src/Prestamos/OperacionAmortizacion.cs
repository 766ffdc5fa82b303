namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Clase de amortización anticipada v2.
    /// </summary>
    [DataContract]
    public class OperacionAmortizacion
    {
        /// <summary>
        /// Identificador de la operación.
        /// </summary>
        [DataMember]
        public Guid IdOperacion { get; set; }

        /// <summary>
        /// Fecha en la que se guarda la operación.
        /// </summary>
        [DataMember]
        public DateTime FechaOperacion{ get; set; }

        /// <summary>
        /// Estado de la operación.
        /// </summary>
        [DataMember]
        public EstadoOperacionAmortizacion EstadoOperacion { get; set; }

        /// <summary>
        /// Número de la cuenta de cargo.
        /// </summary>
        [DataMember]
        public string CuentaOrigen { get; set; }

        /// <summary>
        /// Número del préstamo seleccionado.
        /// </summary>
        [DataMember]
        public string PrestamoDestino { get; set; }

        /// <summary>
        /// Importe de la operación.
        /// </summary>
        [DataMember]
        public decimal Importe { get; set; }

        /// <summary>
        /// Muestra si el usuario tiene o no usuarios que le falta firmar.
        /// </summary>
        [DataMember]
        public bool IsFirmaUsuarioPendiente { get; set; }
    }
}
