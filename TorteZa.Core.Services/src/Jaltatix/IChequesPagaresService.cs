/*
 * Refit client contract that fetches one cheques-pagares operation's detail, with the operation
 * Guid filling the route placeholder.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ChequesPagares;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IChequesPagaresService
    {
        [Get("/api/cheques-pagares/{idOperacion}/detalle")]
        Task<ObtenerDetalleChequesPagaresResponse> GetDetalleChequesPagares(Guid idOperacion);
    }
}
