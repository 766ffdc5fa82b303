/*
 * Common data of a transfer operation, inherited by the immediate, international, Omf and Sepa
 * operation classes: concept, amounts, currencies, commission, flags and financing.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class OperacionBaseDto
    {
		public string Concepto { get; set; }
		public decimal Importe { get; set; }
		public string Moneda { get; set; }
		public string MonedaCargo { get; set; }
		public decimal Comision { get; set; }
		public bool PrecisaSMSFirma { get; set; }
		public bool DesdeAgenda { get; set; }
		public FinanciacionDto Financiacion { get; set; }
		public bool CrearCuentaConfianzaTrasEnviar { get; set; }
    }
}
