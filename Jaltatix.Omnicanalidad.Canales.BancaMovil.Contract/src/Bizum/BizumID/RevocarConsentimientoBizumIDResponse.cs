/*
 * Declares no members; callers get only what BaseApiResponse defines.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID
{
    public class RevocarConsentimientoBizumIDResponse : BaseApiResponse
    {
    }
}
