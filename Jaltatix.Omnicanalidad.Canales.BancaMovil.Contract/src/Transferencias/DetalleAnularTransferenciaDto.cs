/*
 * Details of a transfer shown for cancellation: id, orderer and payee IBANs, amount with currency
 * code and symbol, payee name, concept and reference.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class DetalleAnularTransferenciaDto
    {
		public System.Guid IdTransferencia { get; set; }
		public string IbanOrdenante { get; set; }

		public string IbanBeneficiario { get; set; }

		public Decimal Importe { get; set; }

		public string Moneda { get; set; }
		public string SimboloMoneda { get; set; }
		public string NombreBeneficiario { get; set; }

		public string Concepto { get; set; }
		public string NumeroReferencia { get; set; }
	}
}
