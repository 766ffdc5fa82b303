/*
 * Carries the operation id, transaction id and selected transfer item into the transfer summary
 * screen.
 */
using System;

namespace TorteZa.Core.ViewModels
{
    public class TraspasarFondoExternoInversionResumenViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { set; get; }
        public string TransactionID { set; get; }
        public TraspasarFondoInversionItemViewModel Traspaso { set; get; }
    }
}
