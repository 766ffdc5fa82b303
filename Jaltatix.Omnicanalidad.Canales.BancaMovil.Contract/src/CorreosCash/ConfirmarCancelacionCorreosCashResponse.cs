/*
 * Response adding no members to those inherited from BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class ConfirmarCancelacionCorreosCashResponse : BaseApiResponse
    {
    }
}
