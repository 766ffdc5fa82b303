/*
 * Declares two asynchronous Beltelin movement lookups, one taking an account number and one taking
 * a card number, each returning its own response type.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PM;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Beltelin
{
    public interface IBeltelinMovimientosManager
    {
        Task<PMGetBeltelinCuentaMovimientosResponse> GetMovimientosCuentaBeltelin(string numCuenta);
        Task<PMGetBeltelinTarjetaMovimientosResponse> GetMovimientosTarjetaBeltelin(string numTarjeta);
    }
}
