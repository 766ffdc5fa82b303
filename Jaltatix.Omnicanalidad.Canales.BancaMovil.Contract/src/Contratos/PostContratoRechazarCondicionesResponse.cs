/*
 * Empty response for rejecting contract conditions; it returns only BaseApiResponse members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    public class PostContratoRechazarCondicionesResponse : BaseApiResponse
    {
    }
}
