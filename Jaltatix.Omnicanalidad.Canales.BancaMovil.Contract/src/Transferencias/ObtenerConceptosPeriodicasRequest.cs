/*
 * Request for periodic-transfer concepts; it declares no members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ObtenerConceptosPeriodicasRequest
    {
    }
}
