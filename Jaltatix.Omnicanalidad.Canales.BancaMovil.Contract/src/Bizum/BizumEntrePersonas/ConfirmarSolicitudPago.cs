
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    /// <summary>
    /// One entry of the confirmation response list; every field is a plain value with no validation
    /// of its own.
    /// </summary>
    public class ConfirmarSolicitudPago
    {
        #region Propiedades

        public string IdTransaccionExtremoAExtremo { get; set; }

        public string IdTransaccion { get; set; }

        public string ReferenciaOperacionAsignada { get; set; }

        public AliasPagoType TipoPagoAlias { get; set; }

        /// <summary>
        /// Decimal keeps the amount exact, so cents are not lost to rounding as they would be with
        /// double.
        /// </summary>
        public decimal ImporteOperacion { get; set; }

        public string NombreOrdenante { get; set; }

        public string MovilOrdenante { get; set; }

        // este campo es del que nos fiamos para localizar Email de ordenante..está es la publicidad actualmente
        public string EmailOrdenante { get; set; }

        public string IBANOrdenante { get; set; }

        public string BICOrdenante { get; set; }

        public string NombreBeneficiario { get; set; }

        public string MovilBeneficiario { get; set; }

        // este campo es del que nos fiamos para localizar Email..está es la publicidad actualmente
        public string EmailBeneficiario { get; set; }

        // este campo es del que nos fiamos para localizar IBAN..está es la publicidad actualmente
        public string IBANBeneficiario { get; set; }

        // este campo es del que nos fiamos para localizar ConceptoCecabankInformacion..está es la publicidad actualmente
        public string ConceptoCecabankInformacion { get; set; }

        // este campo se informa y nos dice que pertenece a solicitud o a solicitud masiva que es lo que nos fiamos
        public string EstadoSolicitud { get; set; }

        /// <summary>
        /// Enum properties default to their first member when the JSON omits them, so an absent
        /// state is indistinguishable from that member.
        /// </summary>
        public EstadosOrdenanteBeneficiario EstadoOrdenante { get; set; }

        public EstadosOrdenanteBeneficiario EstadoBeneficiario { get; set; }

        public string IdFotografiaOrdenante { get; set; }

        public string IdFotografiaBeneficiario { get; set; }

        /// <summary>
        /// The PrvtId and PrvtIdSchmeNm pairs go together: an identifier is read against its scheme
        /// name.
        /// </summary>
        public string BeneficiarioPrvtId { get; set; }

        public string BeneficiarioPrvtIdSchmeNm { get; set; }

        public string OrdenantePrvtIdSchmeNm { get; set; }

        public string OrdenantePrvtId { get; set; }

        public string BICBeneficiario { get; set; }

        #endregion


    }
}
