/*
 * Exception pairing a ResponseCode, cast from the given int, with a message; undefined ints are
 * kept as their numeric value.
 */
using System;

namespace TorteZa.Core.Models
{
    public class InfoBolsaException : Exception
    {
        public InfoBolsaException(int statusCode, string message) : base(message)
        {
            this.StatusCode = (ResponseCode)statusCode;
        }

        public ResponseCode StatusCode { get; set; }
    }
}
