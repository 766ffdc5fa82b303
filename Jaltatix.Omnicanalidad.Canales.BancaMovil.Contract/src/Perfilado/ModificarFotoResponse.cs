/*
 * Adds no members; all of its content comes from the inherited BaseApiResponse.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class ModificarFotoResponse : BaseApiResponse
    {
    }
}
