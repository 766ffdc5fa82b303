/*
 * Navigation argument holding a pending signature item and whether it is signed.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaPagosImpuestosInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }
}
