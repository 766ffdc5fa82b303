/*
 * Operation data of a periodic order: order id, office, amount, state, periodicity, savings
 * concept id, dates, repetition count and user concept.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
	public partial class OperacionDto
	{
		public string IdOrden { get; set; }

		public string Oficina { get; set; }

		public int IndicadorDomicilioOrdenante { get; set; }

		public decimal Importe { get; set; }

		public EstadoPeriodicaEnum Estado { get; set; }

		public TipoPeriodicidad Periodicidad { get; set; }

		public string IdConceptoAhorro { get; set; }

		public System.DateTime FechaInicio { get; set; }

		/// <summary>
		/// Not nullable, unlike in OperacionOriginalDto, so an unset end date holds
		/// default(DateTime).
		/// </summary>
		public System.DateTime FechaFin { get; set; }

		public int NumeroVeces { get; set; }

		public string ConceptoUsuario { get; set; }

		public string InicioOrdenFinMes { get; set; }

    }
}
