/*
 * Holds an error message and a title as navigation arguments.
 */
namespace TorteZa.Core.ViewModels
{
    public class TraspasosTarjetasDesdeCuentaErrorViewModelArgs : BaseViewModelArgs
    {
        public string MensajeError { get; internal set; }
        public string Titulo { get; set; }
    }
}
