namespace TorteZa.Core.Models
{
    /// <summary>
    /// Request para la Operación de registro de Notificaciones
    /// </summary>
    public class NotificacionesRegistroRequest
  {
      /// <summary>
      /// Push registration fields: user, platform, handle, device and tags. Tags can be empty.
      /// </summary>
      public string UserId { get; set; }
      public string Platform { get; set; }
      public string Handle { get; set; }
      public string DeviceId { get; set; }
      public string[] Tags { get; set; }
  }
}
