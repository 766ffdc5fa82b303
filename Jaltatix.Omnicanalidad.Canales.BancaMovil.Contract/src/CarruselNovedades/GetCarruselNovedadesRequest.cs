/*
 * Empty request: fetching the news carousel takes no parameters.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarruselNovedades
{
    public class GetCarruselNovedadesRequest
    {
    }
}
