/*
 * Extends the shared notification metadata with five settable string properties, none validated
 * here.
 */
using TorteZa.Core.Models.Notifications;

namespace TorteZa.Core.JaltatixManagers
{
    public class BizumPushMetadata : BaseNotificationMetadata
    {

        /// <summary>
        /// Each property stays null until a caller sets it.
        /// </summary>
        public string IdTransaccion { get; set; }

        public string TipoAccionPago { get; set; }

        public string IdDocIdentidad { get; set; }

        public string IdConexion { get; set; }

        public string IdConsentimiento { get; set; }
    }
}
