/*
 * Plain data holder for one payment between an ordering party and a beneficiary. It carries
 * transaction identifiers, a decimal amount, contact fields for each side, states and photo
 * identifiers. It has no behaviour or validation, so every string may be null and UsuarioActivo
 * stays false until set.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    public class AnalizarPago
    {
        public string IdTransaccionExtremoAExtremo { get; set; }
        public string IdTransaccion { get; set; }
        public string ReferenciaOperacionAsignada { get; set; }
        public AliasPagoType TipoPagoAlias { get; set; }
        public decimal ImporteOperacion { get; set; }
        public string NombreOrdenante { get; set; }
        public string MovilOrdenante { get; set; }
        public string EmailOrdenante { get; set; }
        public string BICOrdenante { get; set; }
        public string AliasBeneficiario { get; set; }
        public string MovilBeneficiario { get; set; }
        public string EmailBeneficiario { get; set; }
        public string ConceptoCecabankInformacion { get; set; }
        /// <summary>
        /// EstadoSolicitud is a free string, unlike the two typed states below, so the compiler
        /// does not check its values.
        /// </summary>
        public string EstadoSolicitud { get; set; }
        /// <summary>
        /// EstadoOrdenante and EstadoBeneficiario share the EstadosOrdenanteBeneficiario enum, so
        /// both range over the same values.
        /// </summary>
        public EstadosOrdenanteBeneficiario EstadoOrdenante { get; set; }
        public EstadosOrdenanteBeneficiario EstadoBeneficiario { get; set; }
        public string IdFotografiaOrdenante { get; set; }
        public string IdFotografiaBeneficiario { get; set; }
        public bool UsuarioActivo { get; set; }
    }
}
