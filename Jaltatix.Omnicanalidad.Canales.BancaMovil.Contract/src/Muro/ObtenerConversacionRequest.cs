/*
 * Empty request body for fetching a conversation; it declares no properties.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class ObtenerConversacionRequest
    {
    }
}
