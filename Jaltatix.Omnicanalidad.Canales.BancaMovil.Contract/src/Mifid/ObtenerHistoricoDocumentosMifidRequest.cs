/*
 * Filter for the Mifid document history: a test type and a date range. Both dates are nullable, so
 * either bound may be left open.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    public class ObtenerHistoricoDocumentosMifidRequest 
    {
        public TipoTestMifid TipoTest { get; set; }
        public DateTime? FechaDesde { get; set; }
        public DateTime? FechaHasta { get; set; }
    }
}
