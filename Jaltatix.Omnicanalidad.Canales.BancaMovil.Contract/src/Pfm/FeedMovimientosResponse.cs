namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System.Collections.Generic;
    
    /// <summary>
    /// One page of the movements feed, with paging information for the next request.
    /// </summary>
    public class FeedMovimientosResponse : BaseApiResponse
    {
        public FeedMovimientosResponse()
        {
            // Starts as an empty array rather than null, so a response with no data serialises an
            // empty list.
            this.Movimientos = new PfmTransaccion[0];
            this.MasDatos = false;
            // Zero means no movements have been consumed yet, so paging starts from the beginning.
            this.Skip = 0;
        }

        /// <summary>
        /// Movimientos
        /// </summary>
        public IEnumerable<PfmTransaccion> Movimientos { get; set; }

        /// <summary>
        /// Indica si existen más datos para consultar.
        /// </summary>
        public bool MasDatos { get; set; }

        /// <summary>
        /// Devuelve el número de movimientos devueltos en el filtro.
        /// </summary>
        public int Skip { get; set; }
    }
}
