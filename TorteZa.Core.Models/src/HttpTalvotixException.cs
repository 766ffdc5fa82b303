/*
 * Exception pairing a status code, stored as ApiStatusCode, with a message.
 */
using System;

namespace TorteZa.Core.Models
{
    public class HttpTalvotixException : Exception
    {
        public HttpTalvotixException(int statusCode, string message) : base(message)
        {
            try
            {
                // Codes not defined in ApiStatusCode, e.g. 999, are stored as that numeric value,
                // because an enum cast does not check the range.
                this.StatusCode = (ApiStatusCode)statusCode;
            }
            catch
            {
                this.StatusCode = ApiStatusCode.InternalServerError;
            }
        }

        public ApiStatusCode StatusCode { get; set; }
    }
}
