/*
 * Keeps four independent one-shot timers, one per cached data area (account products, own
 * products, dashboard and card products), each created lazily with a 30-second interval. The Start
 * methods create the timer if needed and start it. The Obtener methods create it if needed and
 * return it without starting it, so a caller can attach an Elapsed handler first. Both paths build
 * identical timers into the same field, so whichever is called first, later calls share one
 * instance per area. Because AutoReset is off, each timer raises Elapsed once per Start and must
 * be started again for another refresh.
 */
using System.Timers;

namespace TorteZa.Core.Services.Session
{
    public class CacheRefreshTimerService : ICacheRefreshTimerService
    {
        private  System.Timers.Timer timerRefrescarProductosCuentas;
        private  System.Timers.Timer timerRefrescarMisProductos;
        private  System.Timers.Timer timerRefrescarDashBoard;
        private  System.Timers.Timer timerRefrescarProductosTarjetas;

        /// <summary>
        /// Interval in milliseconds for System.Timers.Timer: 30000 ms is 30 seconds.
        /// </summary>
        private const int TIEMPO_REFRESCO_TIMER_SEC = 30000;
        public void StartTimerRefrescarProductosCuentas()
        {
            if (timerRefrescarProductosCuentas == null)
            {
                timerRefrescarProductosCuentas = new System.Timers.Timer(TIEMPO_REFRESCO_TIMER_SEC);
                // One-shot: after firing, the timer stays stopped until
                // StartTimerRefrescarProductosCuentas starts it again.
                timerRefrescarProductosCuentas.AutoReset = false;
            }
            timerRefrescarProductosCuentas.Start();
        }

        /// <summary>
        /// Returns the shared timer, creating it unstarted if it does not exist yet; it does not
        /// start or restart it.
        /// </summary>
        public System.Timers.Timer ObtenerRefreshtimerRefrescarProductosCuentas()
        {
            if (timerRefrescarProductosCuentas == null)
            {
                timerRefrescarProductosCuentas = new System.Timers.Timer(TIEMPO_REFRESCO_TIMER_SEC);
                timerRefrescarProductosCuentas.AutoReset = false;
            }
            return timerRefrescarProductosCuentas;
        }

        public void StartTimerRefrescarMisProductos()
        {
            if (timerRefrescarMisProductos == null)
            {
                timerRefrescarMisProductos = new System.Timers.Timer(TIEMPO_REFRESCO_TIMER_SEC);
                timerRefrescarMisProductos.AutoReset = false;
            }
            timerRefrescarMisProductos.Start();
        }

        public System.Timers.Timer ObtenerRefreshtimerRefrescarMisProductos()
        {
            if (timerRefrescarMisProductos == null)
            {
                timerRefrescarMisProductos = new System.Timers.Timer(TIEMPO_REFRESCO_TIMER_SEC);
                timerRefrescarMisProductos.AutoReset = false;
            }
            return timerRefrescarMisProductos;
        }

        
        public void StartTimerRefrescarDashBoard()
        {
            if (timerRefrescarDashBoard == null)
            {
                timerRefrescarDashBoard = new System.Timers.Timer(TIEMPO_REFRESCO_TIMER_SEC);
                timerRefrescarDashBoard.AutoReset = false;
            }
            timerRefrescarDashBoard.Start();
        }

        public System.Timers.Timer ObtenerRefreshtimerRefrescarDashBoard()
        {
            if (timerRefrescarDashBoard == null)
            {
                timerRefrescarDashBoard = new System.Timers.Timer(TIEMPO_REFRESCO_TIMER_SEC);
                timerRefrescarDashBoard.AutoReset = false;
            }
            return timerRefrescarDashBoard;
        }
        
        public void StartTimerRefrescarProductosTarjetas()
        {
            if (timerRefrescarProductosTarjetas == null)
            {
                timerRefrescarProductosTarjetas = new System.Timers.Timer(TIEMPO_REFRESCO_TIMER_SEC);
                timerRefrescarProductosTarjetas.AutoReset = false;
            }
            timerRefrescarProductosTarjetas.Start();
        }

        public System.Timers.Timer ObtenerRefreshtimerRefrescarProductosTarjetas()
        {
            if (timerRefrescarProductosTarjetas == null)
            {
                timerRefrescarProductosTarjetas = new System.Timers.Timer(TIEMPO_REFRESCO_TIMER_SEC);
                timerRefrescarProductosTarjetas.AutoReset = false;
            }
            return timerRefrescarProductosTarjetas;
        }
    }
}
