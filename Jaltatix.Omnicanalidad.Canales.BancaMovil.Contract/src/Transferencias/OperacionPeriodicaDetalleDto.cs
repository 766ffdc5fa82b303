/*
 * Detail of a periodic-order operation: identifiers, creator and orderer data, contract and
 * office, schedule, amount and concepts, orderer account and payee data, state, dates and
 * signature requirement.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
	public partial class OperacionPeriodicaDetalleDto
	{
		public Guid IdOperacion { get; set; }

		public string IdOrden { get; set; }

		public string NiciCreador { get; set; }

		public string NiciOrdenante { get; set; }

		public string NombreCreador { get; set; }

		public string NombreOrdenante { get; set; }

		public string Contrato { get; set; }

		public bool EsNegocio { get; set; }

		public string Oficina { get; set; }

		public System.DateTime FechaInicio { get; set; }

		/// <summary>
		/// End date and repetition count are both nullable, so an order may carry neither.
		/// </summary>
		public Nullable<System.DateTime> FechaFin { get; set; }

		public decimal Importe { get; set; }

		public string ConceptoAH { get; set; }

		public string ConceptoUsuario { get; set; }

		public Nullable<int> NumeroRepeticiones { get; set; }

		public int IndicadorDomicilioOrdenante { get; set; }

		public string NumeroCuentaCccOrdenante { get; set; }

		public string Beneficiario { get; set; }

		public string IbanBeneficiario { get; set; }

		public string TarjetaBeneficiario { get; set; }

		public TipoPeriodicidad Periodicidad { get; set; }

		public TipoOperacionPeriodica TipoOperacionPeriodica { get; set; }

		public EstadoOperacionOrdenPeriodica Estado { get; set; }

		public System.DateTime FechaCreacion { get; set; }

		/// <summary>
		/// Nullable, unlike FechaCreacion, so it can be absent.
		/// </summary>
		public System.DateTime? FechaEjecucion { get; set; }

		public bool RequiereFirma { get; set; }

		/// <summary>
		/// A plain string beside the state; nothing here ties it to a particular Estado value.
		/// </summary>
		public string ErrorMessage { get; set; }

	}
}
