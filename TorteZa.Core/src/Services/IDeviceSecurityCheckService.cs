/*
 * Checks the device's security and returns a pass flag. The caller passes in a list meant for
 * failure messages.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Services
{
    public interface IDeviceSecurityCheckService
    {
        bool PassSecurityChecks(IList<string> failMessage);
    }
}
