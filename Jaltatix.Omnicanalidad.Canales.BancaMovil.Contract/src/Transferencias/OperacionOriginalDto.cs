/*
 * Operation part of an original periodic order: orderer address indicator, amount, savings concept
 * id and text, periodicity, start date, optional end date and repetition count, user concept and
 * original periodic type.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class OperacionOriginalDto
    {
		public int IndicadorDomicilioOrdenante { get; set; }

		public decimal Importe { get; set; }

		public string IdConceptoAH { get; set; }

		public string ConceptoAH { get; set; }

		public TipoPeriodicidad Periodicidad { get; set; }

		public System.DateTime FechaInicio { get; set; }

		public Nullable<System.DateTime> FechaFin { get; set; }

		public Nullable<int> NumeroRepeticiones { get; set; }

		public string ConceptoUsuario { get; set; }

		public TipoTransferenciaPeriodicaEnum TipoOriginalPeriodica { get; set; }

	}
}
