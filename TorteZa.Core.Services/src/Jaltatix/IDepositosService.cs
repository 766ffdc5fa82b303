/*
 * Refit client listing the deposits for the account passed as cuenta, which fills the route
 * placeholder.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Depositos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IDepositosService
    {
        [Get("/api/depositos/listado/{cuenta}")]
        Task<ListadoDepositosResponse> ListadoDepositos([AliasAs("cuenta")] string cuenta);
    }
}
