/*
 * Navigation argument carrying a single fund item on top of BaseViewModelArgs.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class TraspasarFondoExternoInversionBuscadorViewModelArgs : BaseViewModelArgs
    {
        public FondoItemViewModel FondoSeleccionado { get; set; }

    }
}
