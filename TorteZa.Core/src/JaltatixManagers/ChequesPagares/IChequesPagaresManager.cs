/*
 * Fetches cheque and pagaré detail for one operation, identified by a Guid.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ChequesPagares;

namespace TorteZa.Core.JaltatixManagers.ChequesPagares
{
    public interface IChequesPagaresManager
    {
        Task<ObtenerDetalleChequesPagaresResponse> GetDetalleChequesPagares(Guid idOperacion);
    }
}
