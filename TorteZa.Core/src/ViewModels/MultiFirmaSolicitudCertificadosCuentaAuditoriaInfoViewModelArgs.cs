/*
 * Carries the pending signature item to display and whether that operation is already signed.
 */
namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaSolicitudCertificadosCuentaAuditoriaInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }
}
