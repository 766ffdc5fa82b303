/*
 * Plain data holder for the values that prefill a transfer. It covers source and payee accounts,
 * amount, concept, currency, charges and transfer type, plus the payee address and bank code data
 * used for international transfers. It has no logic or validation, and callers set and read the
 * properties directly.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;

namespace TorteZa.Core.ViewModels
{
    public class AutoCompletarTransferenciaParameters
    {
        public string NumeroCuentaOrigen { get; set; }

		public string NombreBeneficiario { get; set; }

		public string NumeroCuentaBeneficiario { get; set; }

		public bool EsTransferenciaInternacional { get; set; }

		/// <summary>
		/// Separate from EsTransferenciaInternacional; nothing here keeps the two flags consistent.
		/// </summary>
		public bool TransferenciaInternacionalNoIban { get; set; }

        public AmountViewModel Importe { get; set; }

        public string Concepto { get; set; }

        public string Moneda { get; set; }

        public string TitularDestinoSeleccionado { get; set; }

        public Models.TipoGastos TipoGasto { get; set; }

        public TipoTransferenciaDto TipoTransferencia { get; set; }

        public string Domicilio { get; set; }

        public string Poblacion { get; set; }

        public string Pais { get; set; }

        public string BIC { get; set; }
    }
}
