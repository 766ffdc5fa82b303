/*
 * Finishing request for an Omf transfer; it adds nothing to FinalizarOperacionRequest.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class TransferenciaOmfFinalizarRequest : FinalizarOperacionRequest
    {
    }
}
