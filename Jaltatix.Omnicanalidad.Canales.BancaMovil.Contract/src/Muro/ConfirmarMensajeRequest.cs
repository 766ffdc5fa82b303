/*
 * Empty request body for confirming messages; it declares no properties.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class ConfirmarMensajeRequest
    {
    }
}
