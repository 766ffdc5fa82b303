/*
 * Declares one awaitable call that fetches a card's movements from a request plus a separate
 * idTarjeta string.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Tarjetas
{
    public interface ITarjetasMovimientosManager
    {
        Task<GetTarjetaMovimientosResponse> GetTarjetaMovimientos(GetTarjetaMovimientosRequest request, string idTarjeta);
    }
}
