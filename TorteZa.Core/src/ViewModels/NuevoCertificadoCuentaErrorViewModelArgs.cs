/*
 * Error-screen arguments, adding no members beyond BaseViewModelArgs.
 */
namespace TorteZa.Core.ViewModels;

public class NuevoCertificadoCuentaErrorViewModelArgs : BaseViewModelArgs
{
    public NuevoCertificadoCuentaErrorViewModelArgs()
    {

    }
}
