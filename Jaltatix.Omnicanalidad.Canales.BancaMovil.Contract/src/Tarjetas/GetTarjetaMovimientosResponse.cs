/*
 * A page of card movements plus VerMas, a flag about further movements.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class GetTarjetaMovimientosResponse : BaseApiResponse
    {
        public IEnumerable<MovimientoTarjeta> Movimientos { get; set; }
        /// <summary>
        /// VerMas is a plain bool, so it reads false unless set.
        /// </summary>
        public bool VerMas { get; set; }
    }
}
