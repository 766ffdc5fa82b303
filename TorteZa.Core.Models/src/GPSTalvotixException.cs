/*
 * Exception carrying a GPSError value in ErrorType; its base message is not set.
 */
using System;

namespace TorteZa.Core.Models
{
    public class GPSTalvotixException : Exception
    {
        public GPSError ErrorType { get; set; }

        public GPSTalvotixException(GPSError type)
        {
            this.ErrorType = type;
        }
    }
}
