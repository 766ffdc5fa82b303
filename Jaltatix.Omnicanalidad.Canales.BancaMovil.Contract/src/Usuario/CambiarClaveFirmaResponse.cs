/*
 * Signing-key change result; adds nothing to the inherited rejection flag and message.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario
{
    public class CambiarClaveFirmaResponse : BaseApiResponse
    {
    }
}
