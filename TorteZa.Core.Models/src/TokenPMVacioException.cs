/*
 * Wraps an exception; the message is the given text if non-empty, else "TokenPMVacioException: "
 * plus the inner message, or just the type name when inner is null.
 */
using System;

namespace TorteZa.Core.Models
{
    public class TokenPMVacioException : Exception
    {  
        public TokenPMVacioException(Exception innerException,
                                     string message = "")
            : base(!string.IsNullOrEmpty(message) ? message : innerException != null ? $"TokenPMVacioException: {innerException.Message}" : "TokenPMVacioException",
                   innerException)
        {
        }
    }
}
