/*
 * Carries only the base response fields; signing returns no data of its own.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental
{
    public class FirmarPrecontratoSeguroDentalResponse : BaseApiResponse
    {

    }
}
