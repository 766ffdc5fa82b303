/*
 * Deletion response with no fields of its own beyond BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    public class TransaccionEliminarResponse : BaseApiResponse
    {
    }
}
