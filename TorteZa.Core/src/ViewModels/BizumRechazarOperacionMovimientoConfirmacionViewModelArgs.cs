/*
 * Carries the rejected movement whose amount and alias the confirmation text shows.
 */
namespace TorteZa.Core.ViewModels
{
    public class BizumRechazarOperacionMovimientoConfirmacionViewModelArgs
    {
        public BizumMovimientoViewModel Movimiento { get; set; }
    }
}
