/*
 * Holds two settings passed as arguments: a boolean flag and a product-number string.
 */
namespace TorteZa.Core.ViewModels
{
    public class TarjetasViewModelArgs
    {
        public bool ShowBloqueadas { get; set; }

        /// <summary>
        /// Only code within this assembly can assign this; otherwise it stays null.
        /// </summary>
        public string NumeroProducto { get; internal set; }
    }
}
