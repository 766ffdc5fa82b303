/*
 * Carries an operation id, a transaction id and a transfer item for the detail screen, the same
 * three values as the confirmation screen's arguments.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;

namespace TorteZa.Core.ViewModels
{
    public class TraspasarFondoExternoInversionDetalleViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public string TransactionID { get; set; }
        public TraspasarFondoInversionItemViewModel Traspaso { get; set; }

    }

}
