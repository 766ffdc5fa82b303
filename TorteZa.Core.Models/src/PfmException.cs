/*
 * Wraps an exception; the message is the given text, else "PfmException: " plus the inner message,
 * else "PfmException" alone.
 */
using System;

namespace TorteZa.Core.Models
{
    public class PfmException : Exception
    {

        public PfmException(Exception innerException,
                            string message = "")
            : base(!string.IsNullOrEmpty(message) ? message : innerException != null ? $"PfmException: {innerException.Message}" : "PfmException",
                   innerException)
        {
        }
    }
}
