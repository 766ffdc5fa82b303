/*
 * Holds a pending-signature item and a signed flag, the same shape as the info screens' arguments.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaChequesPagaresInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }


}
