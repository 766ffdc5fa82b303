/*
 * Empty request body for cancelling an appointment; it carries no data.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    public class CancelarCitaRequest
    {
    }
}
