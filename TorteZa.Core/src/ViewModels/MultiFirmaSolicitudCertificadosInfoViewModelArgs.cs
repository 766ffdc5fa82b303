/*
 * Input for the certificate request info view: pending item and signed flag.
 */
namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaSolicitudCertificadosInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }
}
