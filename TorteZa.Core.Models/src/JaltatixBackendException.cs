/*
 * Exception built from an ApiGatewayErrorInfo, keeping only its friendly message and code; a null
 * info leaves both null.
 */
using System;

namespace TorteZa.Core.Models
{
    public class JaltatixBackendException : Exception
    {
        public JaltatixBackendException(ApiGatewayErrorInfo result)
        {
            FriendlyMessage = result?.FriendlyMessage;
            Code = result?.Code;
        }

        public string FriendlyMessage { get; set; }

        public string Code { get; set; }
    }
}
