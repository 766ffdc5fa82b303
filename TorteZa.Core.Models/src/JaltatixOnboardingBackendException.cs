/*
 * Exception for onboarding gateway errors that copies FriendlyMessage and Code from the given
 * error, leaving both null when the error is null.
 */
using System;

namespace TorteZa.Core.Models
{
    public class JaltatixOnboardingBackendException : Exception
    {
      public JaltatixOnboardingBackendException(ApiGatewayErrorInfo result)
      {
        FriendlyMessage = result?.FriendlyMessage;
        Code = result?.Code;
      }

      public string FriendlyMessage { get; set; }

      public string Code { get; set; }
    }
}
