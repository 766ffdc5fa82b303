using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers;

/// <summary>
/// Contract for holding deep links that arrive from notifications until they can be processed.
/// </summary>
public interface INotificationsDeepLinkManager
{
        #region Propiedades

        /// <summary>
        /// Indica si hay una transaccion pendiente con datos de navegacion.
        /// </summary>
        bool PendingTransactionNavegacionEspecialOffline { get; set; }

        #endregion

        void Reset();
        
        bool DeepLinkPendienteBizum();
        
        bool DeeplinkPendiente();
        
        Task CrearTransaccionDeeplink(System.Uri uri, string payloadData);
        
        /// <summary>
        /// By default the pending deep link is deleted after processing. Pass false to keep it.
        /// </summary>
        Task ProcesaDeeplinkPendiente(bool borrarTrasProcesar = true);
}
