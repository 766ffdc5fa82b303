/*
 * Returns the viewed-carousel records as an enumerable, alongside BaseApiResponse fields.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarruselNovedades
{
    public class GetCarruselLeidoResponse : BaseApiResponse
    {
        public IEnumerable<CarruselLeido> Result { get; set; }
    }
}
