/*
 * Contract for four refresh timers: account products, my products, dashboard and card products.
 * Each has a start method and a getter that returns its System.Timers.Timer, so callers can work
 * with that timer directly, for example to attach to its Elapsed event or stop it.
 */
using System.Timers;
using Timer = System.Timers.Timer;

namespace TorteZa.Core.Services.Session
{
    public interface ICacheRefreshTimerService
    {
        void StartTimerRefrescarProductosCuentas();
        Timer ObtenerRefreshtimerRefrescarProductosCuentas();
        void StartTimerRefrescarMisProductos();
        Timer ObtenerRefreshtimerRefrescarMisProductos();
        void StartTimerRefrescarDashBoard();
        Timer ObtenerRefreshtimerRefrescarDashBoard();
        void StartTimerRefrescarProductosTarjetas();
        Timer ObtenerRefreshtimerRefrescarProductosTarjetas();
    }
}
