/*
 * Empty response with no fields and no BaseApiResponse base.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarruselNovedades
{
    public class MarcarNovedadesComoLeidasResponse
    {

    }
}
