/*
 * Detail of an account-transfer movement: id, dates, contract and orderer, state, IBANs, concept,
 * amount and currency, names, two references, signature data, permitted actions, receipt flag,
 * error message and optional expiry.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos
{
    public partial class GetDetalleMovimientoTraspasoResponse : BaseApiResponse
    {
		public System.Guid IdOperacion { get; set; }

		public System.DateTime FechaCreacion { get; set; }

		public System.DateTime FechaEjecucion { get; set; }

		public string Contrato { get; set; }

		public string NiciOrdenante { get; set; }

		public EstadoOperacionTraspaso EstadoOperacion { get; set; }

		public string IbanOrdenante { get; set; }

		public string IbanBeneficiario { get; set; }

		public string Concepto { get; set; }

		public decimal Importe { get; set; }

		public string MonedaCargo { get; set; }

		public string NombreBeneficiario { get; set; }

		/// <summary>
		/// NumeroReferencia and CodigoReferencia are kept as two separate strings.
		/// </summary>
		public string NumeroReferencia { get; set; }

		public string CodigoReferencia { get; set; }

		public string NombreCreador { get; set; }

		public string NombreOrdenante { get; set; }

		public DatosFirma DatosFirma { get; set; }

		/// <summary>
		/// Permission flags are independent booleans; nothing in this class derives them from
		/// EstadoOperacion.
		/// </summary>
		public bool PermiteAnulacion { get; set; }

		public string Canal { get; set; }

		public bool PermiteFirmar { get; set; }


		public bool PermiteBorrar { get; set; }


		public bool PermiteRepetir { get; set; }


		public bool TieneJustificante { get; set; }


		public string MensajeError { get; set; }

		/// <summary>
		/// Null when no expiry applies.
		/// </summary>
		public DateTime? FechaCaducidad { get; set; }
	}
}
