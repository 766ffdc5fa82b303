/*
 * Response type that adds no members of its own beyond those of BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Adobe
{
    public class EnvioEventoAdobeResponse: BaseApiResponse
    {
        #region Propiedades
        #endregion
    }
}
