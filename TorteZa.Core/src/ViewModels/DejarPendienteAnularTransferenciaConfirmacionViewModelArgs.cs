/*
 * Carries the outcome of a leave-pending request to its confirmation screen: whether it was
 * rejected, the date shown as expiry and the multi-signature flag.
 */
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;

namespace TorteZa.Core.ViewModels
{
    public class DejarPendienteAnularTransferenciaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public bool HasError { get; set; }
        public DateTime? FechaCaducidad { get; set; }
        public bool EsMultifirma { get; set; }
    }
}
