/*
 * Response to leaving a transfer cancellation pending; it has only the BaseApiResponse fields.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class DejarPendienteAnularTransferenciaResponse : BaseApiResponse
    {       
    }
}
