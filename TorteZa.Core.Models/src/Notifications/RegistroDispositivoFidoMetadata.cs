namespace TorteZa.Core.Models.Notifications
{
    /// <summary>
    /// A notification asking to confirm a device being registered for biometric signature.
    /// </summary>
    public class RegistroDispositivoFidoMetadata : BaseNotificationMetadata
    {
        public string Dispositivo { get; set; }
    }
}
