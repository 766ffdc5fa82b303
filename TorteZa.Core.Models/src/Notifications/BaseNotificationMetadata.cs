namespace TorteZa.Core.Models.Notifications
{
    /// <summary>
    /// What a notification carries: the action it asks for and that action's data, encoded.
    /// </summary>
    public class BaseNotificationMetadata
    {
        public NotificationAction Action { get; set; }
        public string Metadata { get; set; }
    }
}
