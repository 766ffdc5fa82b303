/*
 * Exception that carries a BackendResult so callers can read the backend's number and description;
 * its base message is not set.
 */
using System;

namespace TorteZa.Core.Models
{
    public class BackendException : Exception
    {
        public BackendResult Result { get; set; }

        public BackendException(BackendResult result)
        {
            this.Result = result;
        }
    }
}
