/*
 * Adds nothing to BaseApiResponse, so only the inherited members are returned.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class DejarPendienteOperacionModificarDomiciliacionResponse : BaseApiResponse
    {
    }
}
