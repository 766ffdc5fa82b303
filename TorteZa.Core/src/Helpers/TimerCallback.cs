/*
 * Declares a void delegate taking one object; it is distinct from System.Threading.TimerCallback.
 */
using System;
using System.Collections.Concurrent;

namespace TorteZa.Core.Helpers
{
    public delegate void TimerCallback(Object state);
}
