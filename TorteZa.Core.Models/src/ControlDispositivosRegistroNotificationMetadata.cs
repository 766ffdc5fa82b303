/*
 * Notification metadata with a process id, source and a string Payload, plus a separate payload
 * type holding a password value and a checksum.
 */
using Newtonsoft.Json;

namespace TorteZa.Core.Models
{
    public class ControlDispositivosRegistroNotificationMetadata
    {
        public string IdProceso { get; set; }
        public string Source { get; set; }
        public string Payload { get; set; }
    }

    public class ControlDispositivosRegistroNotificationPayload
    {
        /// <summary>
        /// The JSON field named State is read into OtpPassword, so the C# name differs from the
        /// serialized name.
        /// </summary>
        [JsonProperty("State")] public string OtpPassword { get; set; }

        public string Checksum { get; set; }
    }
}
