/*
 * Input for simulating an international transfer, built from three classes declared together. The
 * payer is given by IBAN, name and NiciTitular. The payee is given by account, name, BIC, address,
 * town, and both a country name and a country code. The operation holds the amount, the transfer
 * and charge currencies, the concept, the transfer type, the exchange insurance and the financing.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class SimulacionInternacionalRequest
    {
        public OrdenanteInternacionalDto Ordenante { get; set; }

        public BeneficiarioInternacionalDto Beneficiario { get; set; }

        public OperacionInternacionalDto Operacion { get; set; }
    }

    public class OrdenanteInternacionalDto
    {
        public string Iban { get; set; }
        public string Nombre { get; set; }
        public string NiciTitular { get; set; }
    }

    public class BeneficiarioInternacionalDto
    {
        public string Cuenta { get; set; }
        public string Nombre { get; set; }        
        public string Bic { get; set; }
        public string Domicilio { get; set; }
        /// <summary>
        /// Pais and CodigoPais are independent strings, and nothing in this class keeps them
        /// consistent.
        /// </summary>
        public string Pais { get; set; }
        public string CodigoPais { get; set; }
        public string Poblacion { get; set; }
    }

    public class OperacionInternacionalDto
    {
        /// <summary>
        /// Importe is a non-nullable decimal, so an unset amount stays 0.
        /// </summary>
        public decimal Importe { get; set; }
        public string Moneda { get; set; }
        /// <summary>
        /// MonedaCargo is separate from Moneda, so the currency charged can be given apart from the
        /// transfer's currency.
        /// </summary>
        public string MonedaCargo { get; set; }
        public string Concepto { get; set; }
        public string TipoOperacionTransferencia { get; set; }
        public string SeguroCambio { get; set; }
        public FinanciacionDto Financiacion { get; set; }
    }
}
