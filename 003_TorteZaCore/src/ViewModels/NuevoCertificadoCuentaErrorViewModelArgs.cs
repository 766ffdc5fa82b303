namespace TorteZa.Core.ViewModels;
using TorteZa.Core.Services.NamedServices;

/// <summary>
/// Arguments for the certificate error screen. It carries nothing beyond the base arguments.
/// </summary>
public class NuevoCertificadoCuentaErrorViewModelArgs : BaseViewModelArgs
{
    public NuevoCertificadoCuentaErrorViewModelArgs()
    {

    }
}
