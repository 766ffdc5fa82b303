/*
 * Navigation argument carrying only the selected card, held as a plain string.
 */
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class CambioModalidadTarjetaViewModelArgs : BaseViewModelArgs
    {
        public string TarjetaSeleccionada { get; set; }
    }
}
