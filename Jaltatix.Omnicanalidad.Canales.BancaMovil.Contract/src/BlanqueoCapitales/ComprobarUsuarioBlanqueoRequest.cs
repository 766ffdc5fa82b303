/*
 * Narrower counterpart of ComprobarBlanqueoRequest. It keeps the accounts, beneficiary location,
 * concept, amount, currency, type and destination BIC, but drops payer location, both party BICs,
 * the Nici and Clalf fields and the additional message.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.BlanqueoCapitales
{
    public class ComprobarUsuarioBlanqueoRequest
    {
        public string Ordenante { get; set; }
        public string CuentaOrigen { get; set; }
        public string CuentaOrigenNumero { get; set; }
        public string CuentaOrigenIBAN { get; set; }

        public string Beneficiario { get; set; }
        public string CuentaDestino { get; set; }
        public string CuentaDestinoNumero { get; set; }
        public string CuentaDestinoIBAN { get; set; }
        public string PaisBeneficiario { get; set; }
        public string CiudadBeneficiario { get; set; }
        public string DireccionBeneficiario { get; set; }

        public string Concepto { get; set; }
        /// <summary>
        /// Importe is decimal in both Blanqueo requests, so it copies across without conversion.
        /// </summary>
        public decimal Importe { get; set; }
        public string Moneda { get; set; }
        /// <summary>
        /// 1=Transferencia 2= TPv
        /// </summary>
        public TipoTransferencia Tipo { get; set; }
        public string BancoDestinoBIC { get; set; }
    }
}
