/*
 * Input for the signature screen, which forwards DatosOperacion and Referencia to confirmation.
 */
using System;

namespace TorteZa.Core.ViewModels
{
    public class BizumQRSolicitudFirmaViewModelArgs : BaseViewModelArgs
    {
        public BizumMovimientoViewModel DatosOperacion { get; set; }
        public DateTime Fecha { get; set; }
        public string Referencia { get; set; }
    }
}
