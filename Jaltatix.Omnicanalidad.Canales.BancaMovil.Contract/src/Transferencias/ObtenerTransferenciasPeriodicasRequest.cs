/*
 * Request for periodic transfers; it declares no members.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class ObtenerTransferenciasPeriodicasRequest
    {
    }   
}
