/*
 * Internal class with no members, visible only inside its own assembly.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.CambioModalidadPago.Responses
{
    internal class PlaceholderCambioModalidadPagoV2Response
    {
    }
}
