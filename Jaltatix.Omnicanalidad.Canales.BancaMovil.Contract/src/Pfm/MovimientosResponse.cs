/*
 * Movement list response. Unlike FeedMovimientosResponse it has no paging fields and no
 * constructor, so Movimientos starts as null.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System.Collections.Generic;
    
    public class MovimientosResponse : BaseApiResponse
    {
        /// <summary>
        /// Movimientos
        /// </summary>
        public IEnumerable<PfmTransaccion> Movimientos { get; set; }
    }
}
