
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    /// <summary>
    /// One entry of the payment request response list, mirroring ConfirmarSolicitudPago but with
    /// AliasOrdenante and UsuarioActivo.
    /// </summary>
    public class SolicitudPago
    {
        #region Propiedades
        public string IdTransaccionExtremoAExtremo { get; set; }

        public string IdTransaccion { get; set; }

        public string ReferenciaOperacionAsignada { get; set; }

        public AliasPagoType TipoPagoAlias { get; set; }

        /// <summary>
        /// Decimal keeps the amount exact; a missing value deserializes as zero, not as null.
        /// </summary>
        public decimal ImporteOperacion { get; set; }

        public string AliasOrdenante { get; set; }

        public string MovilOrdenante { get; set; }

        public string EmailOrdenante { get; set; }

        public string IBANOrdenante { get; set; }

        public string BICOrdenante { get; set; }

        public string NombreBeneficiario { get; set; }

        public string MovilBeneficiario { get; set; }

        public string EmailBeneficiario { get; set; }

        public string IBANBeneficiario { get; set; }

        // este campo es del que nos fiamos para localizar ConceptoCecabankInformacion..está es la publicidad actualmente
        public string ConceptoCecabankInformacion { get; set; }

        // este campo se informa y nos dice que pertenece a solicitud o a solicitud masiva que es lo que nos fiamos
        public string EstadoSolicitud { get; set; }

        /// <summary>
        /// When the JSON omits these states they fall back to the enum's first member rather than
        /// staying empty.
        /// </summary>
        public EstadosOrdenanteBeneficiario EstadoOrdenante { get; set; }

        public EstadosOrdenanteBeneficiario EstadoBeneficiario { get; set; }

        public string IdFotografiaOrdenante { get; set; }

        public string IdFotografiaBeneficiario { get; set; }

        public string BeneficiarioPrvtId { get; set; }

        public string BeneficiarioPrvtIdSchmeNm { get; set; }

        public string OrdenantePrvtIdSchmeNm { get; set; }

        public string OrdenantePrvtId { get; set; }

        public string BICBeneficiario { get; set; }

        /// <summary>
        /// A bool that is missing from the JSON deserializes as false, so an absent flag reads as
        /// an inactive user.
        /// </summary>
        public bool UsuarioActivo { get; set; }

        #endregion
    }
}
