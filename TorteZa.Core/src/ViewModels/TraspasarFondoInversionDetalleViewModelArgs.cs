/*
 * Holds a fund transfer's operation id, transaction id and transfer item as plain settable
 * properties, with no logic of its own.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using MvvmCross;
using System;

namespace TorteZa.Core.ViewModels
{
    public class TraspasarFondoInversionDetalleViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public string TransactionID { get; set; }
        public TraspasarFondoInversionItemViewModel Traspaso { get; set; }
    }
}
