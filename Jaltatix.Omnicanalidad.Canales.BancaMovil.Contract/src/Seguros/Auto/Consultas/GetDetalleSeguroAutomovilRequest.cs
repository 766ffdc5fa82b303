namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Consultas
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Class name differs from its file name.
    /// </summary>
    [DataContract]
    public class GetDetalleSeguroAutomovilRequest
    {
        /// <summary>
        /// Número de cliente.
        /// </summary>
        [DataMember]
        public string NumeroCliente { get; set; }

        /// <summary>
        /// Número de certificado.
        /// </summary>
        [DataMember]
        public string NumeroCertificado { get; set; }

        /// <summary>
        /// Código Companya.
        /// </summary>
        [DataMember]
        public string Companya { get; set; }
    }
}
