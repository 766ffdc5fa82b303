/*
 * Empty request body for listing managers; it declares no properties.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class ObtenerGestoresRequest
    {
    }
}
