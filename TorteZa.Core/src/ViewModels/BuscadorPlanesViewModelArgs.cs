/*
 * Navigation argument that carries the selected account as a string.
 */
namespace TorteZa.Core.ViewModels
{
    public class BuscadorPlanesViewModelArgs
    {
        public string CuentaSeleccionada { get; set; }
    }
}
