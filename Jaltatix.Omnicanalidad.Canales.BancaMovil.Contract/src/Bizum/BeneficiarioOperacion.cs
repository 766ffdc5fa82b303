namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// A payment beneficiary identified by name, mobile or email.
    /// </summary>
    public class BeneficiarioOperacionDto 
    {
        /// <summary>
        /// Nombre del beneficiario del cobro y pagos
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Numero de telefono del beneficiario del cobro y pagos
        /// </summary>
        public string Movil { get; set; }

        /// <summary>
        /// correo del beneficiario del cobro y pagos
        /// </summary>
        public string Email { get; set; }
    }
    /// <summary>
    /// A beneficiary as returned, together with two operation states and identifiers for tracing
    /// the payment.
    /// </summary>
    public class BeneficiarioOperacionResponseDto
    {
        /// <summary>
        /// Nombre del beneficiario del cobro y pagos
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Numero de telefono del beneficiario del cobro y pagos
        /// </summary>
        public string Movil { get; set; }

        /// <summary>
        /// correo del beneficiario del cobro y pagos
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Descripción estado de operación en el 
        /// </summary>
        public BizumEntrePersonas.EstadoOperacionSolicitudPago EstadoOperacion2388 { get; set; }

        /// <summary>
        /// Descripción estado de operación en el 
        /// </summary>
        public BizumEntrePersonas.EstadoOperacionSolicitudPago EstadoOperacion2387 { get; set; }

        /// <summary>
        /// End-to-end identifier of the payment.
        /// </summary>
        public string EndToEndId { get; set; }

        public string TxId { get; set; }

        public string RefId { get; set; }

    }
}
