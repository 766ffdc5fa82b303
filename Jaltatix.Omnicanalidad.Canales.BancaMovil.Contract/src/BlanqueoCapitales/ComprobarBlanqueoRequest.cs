/*
 * Carries a transfer to be run through the Blanqueo check. It holds payer and beneficiary
 * identity, country, city, address and BIC, with source and destination accounts each given in
 * three string forms. Concept, decimal amount, currency code, transfer type, destination bank BIC
 * and an additional message complete it.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.BlanqueoCapitales
{
    public class ComprobarBlanqueoRequest
    {
        public string Ordenante { get; set; }
        /// <summary>
        /// The three origin-account fields are independent strings with nothing linking them, so
        /// callers must fill them consistently. The destination fields work the same way.
        /// </summary>
        public string CuentaOrigen { get; set; }
        public string CuentaOrigenNumero { get; set; }
        public string CuentaOrigenIBAN { get; set; }
        public string PaisOrdenante { get; set; }
        public string CiudadOrdenante { get; set; }
        public string DireccionOrdenante { get; set; }
        public string BicOrdenante { get; set; }

        public string Beneficiario { get; set; }
        public string NiciBeneficiario { get; set; }
        public string ClalfBeneficiario { get; set; }
        public string CuentaDestino { get; set; }
        public string CuentaDestinoNumero { get; set; }
        public string CuentaDestinoIBAN { get; set; }
        public string PaisBeneficiario { get; set; }
        public string CiudadBeneficiario { get; set; }
        public string DireccionBeneficiario { get; set; }
        public string BicBeneficiario { get; set; }

        public string Concepto { get; set; }
        /// <summary>
        /// Importe and Moneda are separate fields, so the amount carries no currency by type.
        /// </summary>
        public decimal Importe { get; set; }
        public string Moneda { get; set; }
        /// <summary>
        /// 1=Transferencia 2= TPv
        /// </summary>
        public TipoTransferencia Tipo { get; set; }
        public string BancoDestinoBIC { get; set; }
        public string MensajeAdicional { get; set; }
    }
}
