/*
 * Navigation argument holding one pending signature item and whether it is already signed.
 */
namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaFactoringInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }
}
