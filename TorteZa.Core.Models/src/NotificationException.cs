/*
 * Wraps another exception; the message is the given text if non-empty, else
 * "NotificationException: " plus the inner message, else just "NotificationException" when inner
 * is null.
 */
using System;

namespace TorteZa.Core.Models
{
    public class NotificationException : Exception
    {

        public NotificationException(Exception innerException,
                                     string message = "")
            : base(!string.IsNullOrEmpty(message) ? message : innerException != null ? $"NotificationException: {innerException.Message}" : "NotificationException",
                   innerException)
        {
        }
    }
}
