/*
 * Returns portfolio movements as an enumerable of MovimientoCarteraDto, plus BaseApiResponse
 * fields.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarterasFondos
{
    public class GetConsultaMovimientosResponse : BaseApiResponse
    {
        public IEnumerable<MovimientoCarteraDto> Movimientos { get; set; } 
    }
}
