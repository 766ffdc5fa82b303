/*
 * Navigation arguments carrying a pending signature item and whether it is already signed.
 */
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaDomiciliacionReciboB2BInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }
}
