/*
 * Request for the commissions document; it declares no members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ObtenerDocumentoComisionesRequest
    {
    }
}
