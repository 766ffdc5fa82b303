/*
 * Empty response returning only BaseApiResponse members, unlike PostValidarLimitesResponse's
 * Valido.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    public class PostValidarLimitesAcumularResponse : BaseApiResponse
    {
    }

}
