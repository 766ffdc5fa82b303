/*
 * Request that starts adding a beneficiary. Its fields match RegistroAgendaBeneficiarioDto except
 * Id, the dates and the amount fields, and BIC and IBAN are written here in upper case where the
 * record uses Bic and Iban.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class IniciarOperacionAltaBeneficiarioRequest
    {
        public string Destinatario { get; set; }

        public string CuentaDestino { get; set; }

        public string BIC { get; set; }

        public string Pais { get; set; }

        public string Poblacion { get; set; }

        public string Domicilio { get; set; }

        /// <summary>
        /// EsIban and EsIbanSepa are separate flags, and nothing in this type derives them from the
        /// IBAN string.
        /// </summary>
        public string IBAN { get; set; }

        public bool EsIban { get; set; }

        public bool EsIbanSepa { get; set; }

        public string CodigoPais { get; set; }

        public string Alias { get; set; }

        public TipoBeneficiario TipoBeneficiario { get; set; }
    }
}
