/*
 * Empty response type with no properties for the caller to read.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    public class PerfilProductosUpdateResponse
    {
    }
}
