/*
 * Declares one asynchronous deposit listing call that takes an account number, which Refit's
 * AliasAs labels cuenta.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Depositos;
using Refit;

namespace TorteZa.Core.JaltatixManagers.Depositos
{
    public interface IDepositosManager
    {
        
        Task<ListadoDepositosResponse> ListadoDepositos([AliasAs("cuenta")] string numero);
    }
}
