/*
 * Plain holder for a card's statement payment terms; its auto-properties raise no change
 * notifications, so bound views show only values set before binding.
 */
using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Statement payment settings for a card.
    /// </summary>
    public class ExtractoTarjetaViewModel
    {
        public string ModalidadPago { get; set; }

        public double SaldoOperFinanciadas { get; set; }

        public double PorcentajePagoFraccionado { get; set; }
        public double ImporteMinimoFijo { get; set; }

        public double ReembolsoOperActual { get; set; }
        public DateTime FechaPagoOperActual { get; set; }
    }
}
