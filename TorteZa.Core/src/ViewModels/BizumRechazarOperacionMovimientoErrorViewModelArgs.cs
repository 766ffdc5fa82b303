/*
 * Optional error text. A null value makes the screen use its localized "Descripcion".
 */
namespace TorteZa.Core.ViewModels
{
    public class BizumRechazarOperacionMovimientoErrorViewModelArgs
    {
        public string MensajeError { get; set; }
    }
}
