/*
 * Carries the operation id and its data from the summary step to the signature step of card
 * contracting.
 */
using System;

namespace TorteZa.Core.ViewModels
{
    public class ContratarTarjetaFirmaViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }

        public DatosOperacionContratacionTarjeta DatosOperacion { get; set; }

        public ContratarTarjetaFirmaViewModelArgs() { }
    }
}
