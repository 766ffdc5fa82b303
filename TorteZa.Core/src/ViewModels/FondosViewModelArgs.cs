/*
 * Extends BaseViewModelArgs with three settable values: a principal fund item, a tab flag and a
 * display number.
 */
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class FondosViewModelArgs : BaseViewModelArgs
    {
        public CuentaFondoItemViewModel ItemPrincipal { get; set; }

        public bool TabFondosSeleccionado { get; set; }

        public string DisplayNumber { get; set; }

        /// <summary>
        /// Leaves ItemPrincipal and DisplayNumber null and TabFondosSeleccionado false until a
        /// caller sets them.
        /// </summary>
        public FondosViewModelArgs()
        {
        }
    }
}
