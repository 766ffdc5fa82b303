// Stand-in for MvvmCross's MvxLogHost: the logger of the ILoggerFactory registered in the IoC
// container, null while none is registered.
using Microsoft.Extensions.Logging;
using MvvmCross.IoC;

namespace MvvmCross.Logging
{
    public static class MvxLogHost
    {
        public static ILogger Default
        {
            get
            {
                var ioc = MvxIoCProvider.Instance;
                return ioc.CanResolve(typeof(ILoggerFactory))
                    ? ((ILoggerFactory)ioc.Resolve(typeof(ILoggerFactory))).CreateLogger("MvvmCross")
                    : null;
            }
        }
    }
}
