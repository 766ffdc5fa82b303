/*
 * Detail of one card round-up movement. It holds a long id, the total amount, the date, the card,
 * and the original card movements listed alongside it.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
	public class GetDetalleMovimientoRedondeoTarjetaResponse : BaseApiResponse
	{
		public long IdMovimiento { get; set; }
		public decimal ImporteTotal { get; set; }
		public DateTime FechaMovimiento { get; set; }
		public string TarjetaOriginal { get; set; }
		public IEnumerable<MovimientoOriginalTarjeta> MovimientosOriginales { get; set; }
	}
}
