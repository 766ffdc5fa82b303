/*
 * Detail response that holds a List of transactions and a single ProductoPosicion. It has no
 * constructor, so both start as null until they are set.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System.Collections.Generic;
    
    public class MovimientoDetalleResponse : BaseApiResponse
    {
        /// <summary>
        /// Movimientos
        /// </summary>
        public List<PfmTransaccion> Transacciones { get; set; }

        public ProductoPosicion ProductoPosicion { get; set; }
    }
}
