/*
 * Serializable report of a client-side exception: Message, Type and StackTrace are read-only
 * strings derived from ClientException, which JsonIgnore keeps out of the JSON, so only the
 * derived strings and the operation fields are written.
 */
using System;
using Newtonsoft.Json;

namespace TorteZa.Core.Models
{
    public class ClientExceptionRequest
    {
        public string Message
        {
            get
            {
                // With no exception set, each derived property yields an empty string rather than
                // null.
                if (ClientException == null)
                {
                    return "";
                }

                return ClientException.Message;
            }
        }

        public string Type
        {
            get
            {
                if (ClientException == null)
                {
                    return "";
                }

                // Gives only the short type name, e.g. InvalidOperationException, without its
                // namespace.
                return ClientException.GetType().Name;
            }
        }

        public string StackTrace
        {
            get
            {
                if (ClientException == null)
                {
                    return "";
                }

                return ClientException.StackTrace;
            }
        }

        public string NombreOperacion { get; set; }

        public string Descripcion { get; set; }

        public int Numero { get; set; }

        public string User { get; set; }

        [JsonIgnore]
        public Exception ClientException { get; set; }
    }
}
