/*
 * Exception carrying the reasons a device security check failed; it calls the base constructor
 * without a message.
 */
using System;
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class DeviceSecurityCheckException : Exception
    {
        public DeviceSecurityCheckException(IEnumerable<string> causas) => Causas = causas;

        public IEnumerable<string> Causas { get; private set; }
    }
}
