/*
 * Finishing request for a transfer cancellation; it adds nothing to FinalizarOperacionRequest.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class AnularTransferenciaFinalizarRequest : FinalizarOperacionRequest
    {
    }
}
