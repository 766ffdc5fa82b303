/*
 * Input data of a periodic transfer: amount, savings concept, periodicity, start date, duration
 * type with optional end date and repetition count, user concept and transfer kinds.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
	public partial class DatosPeriodica
	{
		public int IndicadorDomicilioOrdenante { get; set; }

		public decimal Importe { get; set; }

		public ConceptoAhorroDto ConceptoAH { get; set; }

		public TipoPeriodicidad Periodicidad { get; set; }

		public TipoDuracion TipoDuracion { get; set; }

		public System.DateTime FechaInicio { get; set; }

		public Nullable<System.DateTime> FechaFin { get; set; }

		public Nullable<int> NumeroRepeticiones { get; set; }

		public string ConceptoUsuario { get; set; }

		public TipoTransferenciaPeriodicaEnum TipoPeriodica { get; set; }

		/// <summary>
		/// Nullable, unlike TipoPeriodica, so the modality may be left unset.
		/// </summary>
		public ModalidadTransferencia? TipoTransferencia { get; set; }

	}
}
