/*
 * Filters for listing transfer movements. It holds optional minimum and maximum amounts, optional
 * start and end dates, a set of states, a movement type and the source accounts. Paging uses Items
 * and Page, which, unlike the nullable filters, are plain ints that default to 0.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class GetMovimientosRequest
    {
        public decimal? ImporteMinimo { get; set; }

        public decimal? ImporteMaximo { get; set; }

        public DateTime? FechaDesde { get; set; }

        public DateTime? FechaHasta { get; set; }

        public IEnumerable<EstadoOperacionMovimiento> Estado { get; set; }

        public TipoMovimientoDto TipoMovimiento { get; set; }

        public IEnumerable<string> CuentasOrigen { get; set; }

        public int Items { get; set; }

        public int Page { get; set; }
    }
}
