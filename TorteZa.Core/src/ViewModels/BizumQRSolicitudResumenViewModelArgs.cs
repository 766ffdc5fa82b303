/*
 * Carries the operation data and its reference string into the summary step.
 */
using System;

namespace TorteZa.Core.ViewModels
{
    public class BizumQRSolicitudResumenViewModelArgs : BaseViewModelArgs
    {
        public BizumMovimientoViewModel DatosOperacion { get; set; }
        public String Referencia { get; set; }
    }
}
