/*
 * Delete response with no fields beyond the base API response.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    public class BorrarOperacionMultifirmaResponse : BaseApiResponse
    {
    }
}
