/*
 * Settable argument object holding an operation Guid, the decimals Cuota and Comision, operation
 * data and NumeroTarjetaAnulada, with no logic.
 */
using System;

namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo
{
    public class AltaTarjetaConModeloResumenViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        
        public decimal Cuota { get; set; }
        public decimal Comision { get; set; }
        public DatosOperacionContratacionTarjeta DatosOperacion { get; set; }
        public string NumeroTarjetaAnulada { get; set; }
    }
}
