/*
 * Signing response with nothing beyond the fields inherited from BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Contratacion
{
    public class FirmarPrecontratoContratacionTarjetaResponse : BaseApiResponse
    {
    }
}
