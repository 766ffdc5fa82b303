/*
 * Carries identifier strings and boolean flags on a BaseViewModelArgs subclass, and only code
 * inside this assembly can set most of them.
 */
using TorteZa.Core.Services;
using MimeTypes;
using MvvmCross.Exceptions;
using MvvmCross.Plugin.Messenger;


namespace TorteZa.Core.ViewModels;

public class BizumHomeViewModelArgs : BaseViewModelArgs
{
    public string IdConexion { get; internal set; }

    public string IdConsentimiento { get; internal set; }

    public bool BizumIdLogin { get; internal set; }

    public bool BizumIdRegistro { get; internal set; }

    /// <summary>
    /// This is the only property with a public setter, so code outside this assembly can change it.
    /// </summary>
    public bool ComercioSuscripcion { get; set; }

    public string IdTransaccion { get; internal set; }
}
