/*
 * Empty reply to a dependency trace report; it carries no fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils
{
    public class TraceDependenciesResponse
    {
    }
}
