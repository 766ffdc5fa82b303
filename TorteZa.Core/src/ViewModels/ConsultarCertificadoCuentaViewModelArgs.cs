/*
 * Navigation arguments carrying the selected account's IBAN, which can only be set from within the
 * assembly.
 */
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels;

public class ConsultarCertificadoCuentaViewModelArgs : BaseViewModelArgs
{
    public string IbanCuentaSeleccionada { get; internal set; }
}
