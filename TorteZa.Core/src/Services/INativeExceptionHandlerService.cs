/*
 * Lets a caller first ask ShouldHandleNativeException and then pass the exception to
 * HandleNativeException.
 */
using System;

namespace TorteZa.Core.Services
{
    public interface INativeExceptionHandlerService
    {
        public bool ShouldHandleNativeException(Exception e);

        public void HandleNativeException(Exception e);
    }
}
